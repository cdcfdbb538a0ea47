// Stands in for the shop's OData endpoint under /mobile/: serves the app's own CSDL as $metadata,
// reads the bound function calls (GET <Set>/<Ns>.<Name>(p='x',n=2)) and action calls (POST
// <Set>/<Ns>.<Name> with a JSON body) the app's container sends, checks the customer, runs the
// call and writes the reply as OData JSON in the types that CSDL declares.
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.OData.Edm;
using Microsoft.OData.Edm.Csdl;

namespace Stubs.Server;

/// <summary>One call: its parameters (from the URL, query aliases or body) and its customer.</summary>
public class Call
{
    public string Set, Name, BaseUrl;
    public Customer Customer;
    public Shop Shop;
    public readonly Dictionary<string, JsonNode> Args = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>The named parameter, else the only one given.</summary>
    public JsonNode Arg(string name) =>
        Args.TryGetValue(name, out var v) ? v : Args.Count == 1 ? Args.Values.First() : null;
    public string Str(string name) => Json.Str(Arg(name));
    public int Int(string name) => Json.Int(Arg(name));
    public bool Bool(string name) => Json.Bool(Arg(name));
    public decimal Dec(string name) => Json.Dec(Arg(name));
    /// <summary>The named object parameter, else the first object given (a model passed whole).</summary>
    public JsonObject Obj(string name = null) =>
        (name != null ? Arg(name) as JsonObject : null) ?? Args.Values.OfType<JsonObject>().FirstOrDefault() ?? new JsonObject();
}

/// <summary>Case-insensitive reads of JSON values, whatever literal type they came as.</summary>
public static class Json
{
    public static JsonNode Get(JsonObject o, string name) =>
        o?.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
    public static string Str(JsonNode v) => v is JsonValue j ? (j.TryGetValue(out string s) ? s : j.ToJsonString()) : v?.ToJsonString();
    public static int Int(JsonNode v) => int.TryParse(Str(v), NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : 0;
    public static decimal Dec(JsonNode v) => decimal.TryParse(Str(v), NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : 0;
    public static bool Bool(JsonNode v) => string.Equals(Str(v), "true", StringComparison.OrdinalIgnoreCase);
    public static string Str(JsonObject o, string name) => Str(Get(o, name));
    public static int Int(JsonObject o, string name) => Int(Get(o, name));
    public static bool Bool(JsonObject o, string name) => Bool(Get(o, name));
}

public static class ODataService
{
    public static string CsdlText;
    public static IEdmModel Model;
    public static readonly Dictionary<string, Func<Call, object>> Handlers = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Marks a call with no reply body (an action returning nothing).</summary>
    public static readonly object NoContent = new();

    public static void LoadCsdl(string file)
    {
        if (!File.Exists(file))
        {
            Console.WriteLine($"warning: {file} not found; $metadata and typed replies are off");
            return;
        }
        CsdlText = File.ReadAllText(file);
        using var reader = XmlReader.Create(new StringReader(CsdlText));
        if (CsdlReader.TryParse(reader, out var model, out var errors)) Model = model;
        else Console.WriteLine("warning: CSDL does not parse: " + string.Join("; ", errors.Select(e => e.ErrorMessage)));
    }

    public static async Task Handle(HttpContext ctx, Shop shop)
    {
        var raw = ctx.Features.Get<IHttpRequestFeature>().RawTarget;
        // Only the path is read here. The query string is used just as a source of parameter
        // aliases, and system query options such as $select, $filter, $expand, $orderby or $top
        // are never applied to a reply. An OData service that supports them would trim, filter or
        // sort the result.
        var path = Uri.UnescapeDataString(raw.Split('?')[0]);
        var rest = path.Substring(path.IndexOf("/mobile/", StringComparison.OrdinalIgnoreCase) + "/mobile/".Length);
        if (rest.StartsWith("$metadata"))
        {
            if (CsdlText == null) { ctx.Response.StatusCode = 404; return; }
            ctx.Response.ContentType = "application/xml";
            await ctx.Response.WriteAsync(CsdlText);
            return;
        }
        var call = new Call { Shop = shop, BaseUrl = $"{ctx.Request.Scheme}://{ctx.Request.Host}/" };
        int slash = rest.IndexOf('/'), paren = rest.IndexOf('(');
        if (slash < 0 || (paren >= 0 && paren < slash)) { await Error(ctx, 404, "No such call"); return; }
        call.Set = rest.Substring(0, slash);
        var op = paren < 0 ? rest.Substring(slash + 1) : rest.Substring(slash + 1, paren - slash - 1);
        call.Name = op.Substring(op.LastIndexOf('.') + 1);
        try
        {
            if (paren >= 0) ReadUrlArgs(rest.Substring(paren + 1, rest.LastIndexOf(')') - paren - 1), ctx.Request.Query, call.Args);
            // The HTTP method is not matched against the operation's kind, so a GET runs an action
            // and a POST runs a function alike. OData invokes functions only with GET and actions
            // only with POST. The handler is also chosen by the name after the last dot alone,
            // with the set and namespace unchecked.
            if (HttpMethods.IsPost(ctx.Request.Method) && (ctx.Request.ContentLength ?? 1) > 0)
            {
                var body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
                if (body.Trim().Length > 0 && JsonNode.Parse(body) is JsonObject o)
                    foreach (var p in o.Where(p => !p.Key.Contains('@')).ToList())
                        call.Args[p.Key] = p.Value?.DeepClone();
            }
        }
        catch (Exception e) when (e is JsonException or FormatException or ArgumentException)
        {
            await Error(ctx, 400, "The request could not be read: " + e.Message);
            return;
        }
        if (!Handlers.TryGetValue(call.Name, out var handler)) { await Error(ctx, 404, "No such call: " + call.Name); return; }

        object result;
        lock (shop.Gate)
        {
            call.Customer = Identity.Resolve(shop, ctx.Request);
            if (call.Customer == null) result = new ShopError("Wrong signature");
            else
            {
                try { result = handler(call); }
                catch (ShopError e) { result = e; }
            }
        }
        if (result is ShopError err)
        {
            int status = call.Customer == null ? 401 : 400;
            if (err.ErrorShape) await WriteJson(ctx, status, new JsonObject { ["error"] = new JsonObject { ["code"] = status.ToString(), ["message"] = err.Message } });
            else await Error(ctx, status, err.Message);
            return;
        }
        if (result == NoContent) { ctx.Response.StatusCode = 204; return; }
        await WriteJson(ctx, 200, Reply(call, result));
    }

    static readonly JsonSerializerOptions relaxed = new() { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    static Task Error(HttpContext ctx, int status, string message) => WriteJson(ctx, status, new JsonObject { ["value"] = message });

    static async Task WriteJson(HttpContext ctx, int status, JsonNode node)
    {
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = "application/json; odata.metadata=minimal; odata.streaming=true";
        ctx.Response.Headers["OData-Version"] = "4.0";
        await ctx.Response.WriteAsync(node.ToJsonString(relaxed), Encoding.UTF8);
    }

    /// <summary>Splits "a='x,y',b=2,c=@p" and reads each literal; aliases come from the query.</summary>
    static void ReadUrlArgs(string text, IQueryCollection query, Dictionary<string, JsonNode> args)
    {
        int depth = 0, start = 0;
        bool quoted = false, dquoted = false;
        var parts = new List<string>();
        for (int i = 0; i < text.Length; i++)
        {
            char ch = text[i];
            if (quoted) { if (ch == '\'') { if (i + 1 < text.Length && text[i + 1] == '\'') i++; else quoted = false; } }
            else if (dquoted) { if (ch == '\\') i++; else if (ch == '"') dquoted = false; }
            else if (ch == '\'') quoted = true;
            else if (ch == '"') dquoted = true;
            else if (ch is '{' or '[') depth++;
            else if (ch is '}' or ']') depth--;
            else if (ch == ',' && depth == 0) { parts.Add(text.Substring(start, i - start)); start = i + 1; }
        }
        if (text.Trim().Length > 0) parts.Add(text.Substring(start));
        foreach (var part in parts)
        {
            int eq = part.IndexOf('=');
            if (eq < 0) continue;
            var value = part.Substring(eq + 1).Trim();
            if (value.StartsWith("@")) value = query[value].ToString();
            args[part.Substring(0, eq).Trim()] = Literal(value);
        }
    }

    static JsonNode Literal(string v)
    {
        if (v == "null" || v == "") return null;
        if (v.StartsWith("'") && v.EndsWith("'") && v.Length >= 2) return JsonValue.Create(v.Substring(1, v.Length - 2).Replace("''", "'"));
        if (v.StartsWith("{") || v.StartsWith("[")) return JsonNode.Parse(v);
        if (v is "true" or "false") return JsonValue.Create(v == "true");
        if (decimal.TryParse(v.TrimEnd('M', 'm', 'L', 'l', 'D', 'd'), NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return JsonValue.Create(d);
        return JsonValue.Create(v);
    }

    // ---- replies -------------------------------------------------------------------------

    static readonly JsonSerializerOptions plain = new() { IncludeFields = true };

    /// <summary>
    /// The reply body: @odata.context plus {"value":…} for primitives and collections, or the
    /// object's own properties for a single object, each value in the type the CSDL gives the
    /// operation's return (only declared properties, values converted to the declared types).
    /// </summary>
    static JsonObject Reply(Call call, object result)
    {
        var node = JsonSerializer.SerializeToNode(result, plain);
        var type = ReturnType(call);
        string metadata = call.BaseUrl + "mobile/$metadata#";
        if (type == null)
        {
            if (node is JsonObject own) { own.Insert(0, "@odata.context", metadata); return own; }
            return new JsonObject { ["@odata.context"] = metadata + (node is JsonArray ? "Collection(Edm.Untyped)" : "Edm.Untyped"), ["value"] = node };
        }
        var shaped = Shape(node, type);
        if (type.IsCollection())
            return new JsonObject { ["@odata.context"] = metadata + ContextOf(type), ["value"] = shaped ?? new JsonArray() };
        if (type.IsStructured())
        {
            var obj = shaped as JsonObject ?? new JsonObject();
            obj.Insert(0, "@odata.context", metadata + ContextOf(type));
            return obj;
        }
        return new JsonObject { ["@odata.context"] = metadata + ContextOf(type), ["value"] = shaped };
    }

    static string ContextOf(IEdmTypeReference type)
    {
        var element = type.IsCollection() ? type.AsCollection().ElementType() : type;
        var set = element.IsEntity() ? Model.EntityContainer?.EntitySets().FirstOrDefault(s => s.EntityType == element.Definition) : null;
        if (set != null) return type.IsCollection() ? set.Name : set.Name + "/$entity";
        var name = element.FullName();
        return type.IsCollection() ? $"Collection({name})" : name;
    }

    /// <summary>The return type of the operation the call names, preferring one bound to the set's type.</summary>
    static IEdmTypeReference ReturnType(Call call)
    {
        if (Model == null) return null;
        var ops = Model.SchemaElements.OfType<IEdmOperation>().Where(o => o.Name == call.Name).ToList();
        var setType = Model.EntityContainer?.FindEntitySet(call.Set)?.EntityType;
        var op = ops.FirstOrDefault(o => o.IsBound && o.Parameters.First().Type.Definition is IEdmCollectionType c && c.ElementType.Definition == setType)
            ?? ops.FirstOrDefault();
        if (op == null) Console.WriteLine($"warning: the CSDL declares no operation {call.Name}");
        return op?.GetReturn()?.Type;
    }

    /// <summary>Converts a value to a declared type: declared properties only, nulls left out.</summary>
    static JsonNode Shape(JsonNode src, IEdmTypeReference type)
    {
        if (src == null) return null;
        if (type.IsCollection())
        {
            var element = type.AsCollection().ElementType();
            var items = src is JsonArray a ? a.ToList() : new List<JsonNode> { src };
            return new JsonArray(items.Select(i => Shape(i, element)).Where(i => i != null).ToArray());
        }
        if (type.IsStructured())
        {
            if (src is not JsonObject o) return null;
            var result = new JsonObject();
            foreach (var p in type.AsStructured().StructuralProperties().Cast<IEdmProperty>()
                         .Concat(type.AsStructured().StructuredDefinition().NavigationProperties()))
            {
                var v = Shape(Json.Get(o, p.Name), p.Type);
                if (v != null) result[p.Name] = v;
            }
            return result;
        }
        if (src is JsonArray arr) src = JsonValue.Create(string.Join(",", arr.Select(Json.Str)));
        if (src is JsonObject) return null;
        if (type.IsEnum())
        {
            var members = ((IEdmEnumType)type.Definition).Members;
            var byValue = members.FirstOrDefault(m => m.Value.Value.ToString() == Json.Str(src));
            return JsonValue.Create(byValue?.Name ?? Json.Str(src));
        }
        var text = Json.Str(src);
        switch (type.PrimitiveKind())
        {
            case EdmPrimitiveTypeKind.String: return JsonValue.Create(text);
            case EdmPrimitiveTypeKind.Boolean: return JsonValue.Create(Json.Bool(src));
            case EdmPrimitiveTypeKind.Int16: case EdmPrimitiveTypeKind.Int32: case EdmPrimitiveTypeKind.Int64:
            case EdmPrimitiveTypeKind.Byte: case EdmPrimitiveTypeKind.SByte:
                return JsonValue.Create((long)Math.Truncate(Number(text)));
            case EdmPrimitiveTypeKind.Decimal: case EdmPrimitiveTypeKind.Double: case EdmPrimitiveTypeKind.Single:
                return JsonValue.Create(Number(text));
            case EdmPrimitiveTypeKind.DateTimeOffset:
                return DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var dto)
                    ? JsonValue.Create(dto.ToString("yyyy-MM-ddTHH:mm:ss.FFFFFFFzzz", CultureInfo.InvariantCulture)) : null;
            case EdmPrimitiveTypeKind.Date:
                return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                    ? JsonValue.Create(date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)) : null;
            default: return src.DeepClone();
        }
    }

    /// <summary>The leading number of a text such as "12.50 LE"; 0 when there is none.</summary>
    static decimal Number(string text)
    {
        var m = System.Text.RegularExpressions.Regex.Match(text ?? "", @"-?\d+(\.\d+)?");
        return m.Success ? decimal.Parse(m.Value, CultureInfo.InvariantCulture) : 0;
    }
}
