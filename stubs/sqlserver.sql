-- Stand-in for SQL Server's built-ins: what PostgreSQL can define itself, so the code's T-SQL
-- runs without a rewrite (the rest is rewritten by stubs/SqlClient/TSqlRewriter.cs).
-- Loaded into schema public of the role's database by db/start.sh; safe to load again.

-- Text columns are citext: SQL Server compares text without regard to case.
create extension if not exists citext with schema public;

-- getdate(): the current date and time, without time zone.
create or replace function public.getdate() returns timestamp
    language sql stable as 'select statement_timestamp()::timestamp';

-- isnull(a, b): the rewriter turns isnull( into coalesce(; this is for hand-written SQL and
-- procedure bodies.
create or replace function public.isnull(anycompatible, anycompatible) returns anycompatible
    language sql immutable as 'select coalesce($1, $2)';

-- isnumeric(x): 1 when the text reads as a number, else 0.
create or replace function public.isnumeric(text) returns integer
    language sql immutable as $$select case when $1 ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' then 1 else 0 end$$;
create or replace function public.isnumeric(numeric) returns integer
    language sql immutable as 'select case when $1 is null then 0 else 1 end';

-- len(x): the length without trailing spaces; ltrim and rtrim of a number trim its text.
create or replace function public.len(text) returns integer
    language sql immutable as 'select length(rtrim($1))';
create or replace function public.ltrim(numeric) returns text
    language sql immutable as 'select $1::text';
create or replace function public.rtrim(numeric) returns text
    language sql immutable as 'select $1::text';

-- varchar_of(x): CONVERT(varchar, x) with no style. Dates and times as 'YYYY-MM-DD HH24:MI:SS'
-- (which the code can parse back), anything else as its text.
create or replace function public.varchar_of(timestamp) returns text
    language sql immutable as $$select to_char($1, 'YYYY-MM-DD HH24:MI:SS')$$;
create or replace function public.varchar_of(text) returns text
    language sql immutable as 'select $1';
create or replace function public.varchar_of(numeric) returns text
    language sql immutable as 'select $1::text';

-- text + text: string concatenation, for + chains the rewriter leaves alone (no quoted literal).
do $$ begin
    if not exists (select from pg_operator where oprname = '+' and oprleft = 'text'::regtype and oprright = 'text'::regtype) then
        create operator public.+ (leftarg = text, rightarg = text, function = textcat);
    end if;
end $$;
