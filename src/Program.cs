/*
 * Serves requests one after another on an HttpListener at the ListenUrl setting, finishing each
 * before accepting the next. Handle resolves the path to a public type of this assembly and a
 * method, binds JSON keys to parameter names without regard to case, and invokes the method by
 * reflection. It answers with the result plus every ref or out parameter. Main turns any exception
 * into a 500 with an error object.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SeldaRix
{
    /// <summary>
    /// The start: serves the service classes over HTTP. POST /Class/Method with a JSON object whose
    /// keys are the method's parameter names creates the class (or calls the static method) and
    /// answers {"result": ..., "outParam": ...}. Requests run one at a time, since the classes share
    /// GlobalClass.AC_DATABASE.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // en-GB is set for this thread and as the default for new ones, so GlobalClass's
            // culture fallbacks read dates day first with a dot for decimals.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            string strUrl = ConfigurationManager.AppSettings["ListenUrl"];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(strUrl);
            listener.Start();
            UpsRateStandIn.StartIfLocal(GlobalClass.UPSRateUrl);
            Console.WriteLine("Listening on " + strUrl + " (database " + GlobalClass.AC_DATABASE + ")");
            while (true)
            {
                // GetContext blocks until a request arrives; the loop has no exit, so the process
                // runs until it is stopped.
                HttpListenerContext ctx = listener.GetContext();
                int intStatus = 200;
                string strAnswer;
                try
                {
                    strAnswer = Handle(ctx.Request, out intStatus);
                }
                catch (Exception ex)
                {
                    intStatus = 500;
                    // Reflection wraps the called method's exception in a
                    // TargetInvocationException, so the client gets the inner message.
                    strAnswer = Message((ex.InnerException ?? ex).Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(strAnswer);
                try
                {
                    ctx.Response.StatusCode = intStatus;
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                catch (Exception ex)
                {
                    // The listener may have answered and closed this request itself (411 without a body length).
                    Console.WriteLine(ex.Message);
                }
            }
        }

        static string Message(string strMessage)
        {
            return JsonConvert.SerializeObject(new { error = strMessage });
        }

        public static string Handle(HttpListenerRequest request, out int intStatus)
        {
            string[] parts = request.Url.AbsolutePath.Trim('/').Split('/');
            intStatus = 404;
            // Only two path segments are accepted, as in /GlobalClass/toInt; anything else, or a
            // method other than POST, gets 404.
            if (request.HttpMethod != "POST" || parts.Length != 2)
                return Message("use POST /<Class>/<Method>");
            // The type is matched on its simple name, with case, across all namespaces; the first
            // match the assembly lists wins.
            Type type = typeof(Program).Assembly.GetTypes().FirstOrDefault(t => t.IsPublic && t.Name == parts[0]);
            if (type == null)
                return Message("unknown class " + parts[0]);
            JObject args;
            try
            {
                string strBody = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                args = strBody.Trim() == "" ? new JObject() : JObject.Parse(strBody);
            }
            catch (JsonException ex)
            {
                intStatus = 400;
                return Message("bad JSON: " + ex.Message);
            }
            // Of the overloads, take the one whose parameter names cover the most keys.
            MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(m => m.Name == parts[1])
                .OrderByDescending(m => m.GetParameters().Count(p => args.Properties().Any(a => string.Equals(a.Name, p.Name, StringComparison.OrdinalIgnoreCase))))
                .ThenBy(m => m.GetParameters().Length)
                .FirstOrDefault();
            if (method == null)
                return Message("unknown method " + parts[0] + "." + parts[1]);
            intStatus = 400;
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                // Ref and out types are unwrapped to their element type. A supplied key fills the
                // parameter, except for out parameters, which ignore it. Otherwise the declared
                // default is used, then the zero value of a value type, and null for a reference
                // type.
                Type paramType = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
                JProperty arg = args.Properties().FirstOrDefault(a => string.Equals(a.Name, parameters[i].Name, StringComparison.OrdinalIgnoreCase));
                if (arg != null && !parameters[i].IsOut)
                    values[i] = arg.Value.ToObject(paramType);
                else if (parameters[i].HasDefaultValue)
                    values[i] = parameters[i].DefaultValue;
                else if (paramType.IsValueType)
                    values[i] = Activator.CreateInstance(paramType);
            }
            // An instance method gets a fresh object for each request through the parameterless
            // constructor, so no instance state survives between calls.
            object target = method.IsStatic ? null : Activator.CreateInstance(type);
            JObject answer = new JObject();
            intStatus = 200;
            object result = method.Invoke(target, values);
            // Reference loops are skipped instead of making serialisation throw.
            JsonSerializer serializer = JsonSerializer.Create(new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
            answer["result"] = result == null ? JValue.CreateNull() : JToken.FromObject(result, serializer);
            // Each ref or out parameter is added under its own name beside result, with the value
            // the method left in the argument array; CheckNewNo's database overload gives
            // {"result":"0108","strOutMessage":""}.
            for (int i = 0; i < parameters.Length; i++)
                if (parameters[i].ParameterType.IsByRef)
                    answer[parameters[i].Name] = values[i] == null ? JValue.CreateNull() : JToken.FromObject(values[i], serializer);
            return answer.ToString(Formatting.None);
        }
    }
}
