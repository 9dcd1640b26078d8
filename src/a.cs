namespace SeldaRix
{
}
