// Stands in for the CRM server, for one plug-in step and no more: an in-memory organization
// (FakeXrmEasy) with the early-bound Xrm types holds the scenario's records, and the named plug-in
// class runs in a plug-in execution context built from the scenario. See README.md for the format.
//   dotnet run --project example -- SCENARIO.json
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using FakeXrmEasy.Abstractions.Enums;
using FakeXrmEasy.Middleware;
using FakeXrmEasy.Middleware.Crud;
using FakeXrmEasy.Middleware.Messages;
using FakeXrmEasy.Plugins;
using Microsoft.Xrm.Sdk;

/// <summary>
/// Main reads one scenario file, builds the organization and the step from it, runs the plug-in
/// once, and prints the target and the stored records. It returns 2 when the scenario can't be
/// read, 1 when the plug-in throws, and 0 otherwise.
/// </summary>
class Program
{
    // the assemblies of the parts in the build
    static readonly Assembly[] Parts =
    {
        typeof(TimeNBillingTimeSheet.PlugIn.ApproveTimePosting).Assembly,
        typeof(TimeNBilling.PlugIn.PreCreateofAccount).Assembly,
        typeof(RENVINIATemplates.TemplatesonJobCreation).Assembly,
        typeof(ElveRo.GettingWTCForJob).Assembly,
    };

    /// <summary>
    /// The three locals below are assigned only inside the first try, and its catch returns, so the
    /// code after it always sees them set.
    /// </summary>
    static int Main(string[] args)
    {
        XrmFakedPluginExecutionContext step;
        IPlugin plugin;
        FakeXrmEasy.Abstractions.IXrmFakedContext org;
        try
        {
            if (args.Length != 1) throw new FormatException("usage: dotnet run --project example -- SCENARIO.json");
            var scenario = JsonDocument.Parse(File.ReadAllText(args[0])).RootElement;
            var name = scenario.GetProperty("plugin").GetString();
            // The assemblies are searched in order for the namespace-qualified name. An assembly
            // whose match doesn't implement IPlugin is passed over, and the first match that does
            // is used.
            var type = Parts.Select(a => a.GetType(name)).FirstOrDefault(t => t != null && typeof(IPlugin).IsAssignableFrom(t))
                ?? throw new FormatException($"no plug-in class {name} in the parts");
            plugin = (IPlugin)Activator.CreateInstance(type);

            // The faked organization gets CRUD handling and the library's fake message executors,
            // which are located through the assembly holding one of them.
            org = MiddlewareBuilder.New()
                .AddCrud()
                .AddFakeMessageExecutors(Assembly.GetAssembly(typeof(FakeXrmEasy.FakeMessageExecutors.AddListMembersListRequestExecutor)))
                .UseCrud()
                .UseMessages()
                .SetLicense(FakeXrmEasyLicense.RPL_1_5)
                .Build();
            // The early-bound assembly is registered before the records are loaded, so the context
            // can map logical names to the generated classes.
            org.EnableProxyTypes(typeof(Xrm.XrmContext).Assembly);
            org.Initialize(Items(scenario, "records").Select(ToEntity).ToList());

            step = org.GetDefaultPluginContext();
            step.MessageName = scenario.GetProperty("message").GetString();
            // When the scenario omits them, stage defaults to 40 (post-operation) and depth to 1.
            step.Stage = scenario.TryGetProperty("stage", out var stage) ? stage.GetInt32() : 40;
            step.Depth = scenario.TryGetProperty("depth", out var depth) ? depth.GetInt32() : 1;
            // Without userId, both user ids keep the default context's values.
            if (scenario.TryGetProperty("userId", out var user)) step.UserId = step.InitiatingUserId = user.GetGuid();
            // The default collections are replaced, so the plug-in sees only the inputs and images
            // the scenario lists.
            step.InputParameters = new ParameterCollection();
            foreach (var input in Properties(scenario, "inputs")) step.InputParameters[input.Name] = ToValue(input.Value);
            step.PreEntityImages = new EntityImageCollection();
            foreach (var image in Properties(scenario, "preImages")) step.PreEntityImages[image.Name] = ToEntity(image.Value);
            step.PostEntityImages = new EntityImageCollection();
            foreach (var image in Properties(scenario, "postImages")) step.PostEntityImages[image.Name] = ToEntity(image.Value);
            // The primary entity is taken from Target, or else from EntityMoniker. For example, a
            // Target entity {"logicalName":"account","id":G} gives PrimaryEntityName account and
            // PrimaryEntityId G. If neither input is an entity or a reference, the primary fields
            // keep their defaults.
            var primary = step.InputParameters.TryGetValue("Target", out var target) ? target : step.InputParameters.TryGetValue("EntityMoniker", out var moniker) ? moniker : null;
            var reference = primary as EntityReference ?? (primary as Entity)?.ToEntityReference();
            if (reference != null) { step.PrimaryEntityName = reference.LogicalName; step.PrimaryEntityId = reference.Id; }
        }
        catch (Exception e) when (e is IOException or JsonException or FormatException or InvalidOperationException or KeyNotFoundException or UnauthorizedAccessException or ArgumentException)
        {
            // Only the first line of the message is shown. Exit code 2 separates a bad scenario
            // from a failing plug-in.
            Console.WriteLine("Cannot read the scenario: " + e.Message.Split('\n')[0]);
            return 2;
        }

        var stdout = Console.Out;
        try
        {
            // Anything the plug-in writes to standard output goes to stderr, keeping it apart from
            // the report below; stdout is restored on both paths.
            Console.SetOut(Console.Error); // the plug-in's trace goes to stderr
            org.ExecutePluginWith(step, plugin);
        }
        catch (Exception e)
        {
            Console.SetOut(stdout);
            // Failures wrapped by reflection are unwrapped so the plug-in's own message is shown.
            Console.WriteLine("Error: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException.Message : e.Message));
            return 1;
        }
        Console.SetOut(stdout);

        // Target is read after the run, so changes the plug-in made to it in place are printed. A
        // target that isn't an entity is printed on one line, and a missing Target prints nothing.
        if (step.InputParameters.TryGetValue("Target", out var after) && after is Entity entity) Print("Target " + entity.LogicalName, entity);
        else if (after != null) Console.WriteLine("Target " + Format(after));
        Console.WriteLine("Records");
        // Entity names come from EntityLogicalName attributes on the early-bound types,
        // deduplicated and sorted for a stable order. Records of a name with no such type are not
        // listed.
        foreach (var logicalName in typeof(Xrm.XrmContext).Assembly.GetTypes()
                     .Select(t => t.GetCustomAttribute<Microsoft.Xrm.Sdk.Client.EntityLogicalNameAttribute>()?.LogicalName)
                     .Where(n => n != null).Distinct().OrderBy(n => n))
            foreach (var record in org.CreateQuery(logicalName).ToList()) Print(logicalName, record);
        return 0;
    }

    /// <summary>
    /// A missing property yields an empty sequence, so records, inputs and images are all optional.
    /// A property of the wrong JSON kind throws InvalidOperationException, which Main reports as an
    /// unreadable scenario.
    /// </summary>
    static IEnumerable<JsonElement> Items(JsonElement scenario, string name) =>
        scenario.TryGetProperty(name, out var items) ? items.EnumerateArray() : Enumerable.Empty<JsonElement>();

    static IEnumerable<JsonProperty> Properties(JsonElement scenario, string name) =>
        scenario.TryGetProperty(name, out var items) ? items.EnumerateObject() : Enumerable.Empty<JsonProperty>();

    static Entity ToEntity(JsonElement json)
    {
        // Without an id, the entity gets Guid.Empty.
        var entity = new Entity(json.GetProperty("logicalName").GetString(), json.TryGetProperty("id", out var id) ? id.GetGuid() : Guid.Empty);
        foreach (var attribute in Properties(json, "attributes")) entity[attribute.Name] = ToValue(attribute.Value);
        return entity;
    }

    static object ToValue(JsonElement json)
    {
        switch (json.ValueKind)
        {
            case JsonValueKind.String: return json.GetString();
            case JsonValueKind.True: return true;
            case JsonValueKind.False: return false;
            case JsonValueKind.Null: return null;
            // A number with no '.', 'e' or 'E' becomes an int, and any other becomes a decimal.
            // For example, 5 gives Int32 5, while 5.0 and 1e3 give decimals. An integer outside
            // the Int32 range throws FormatException.
            case JsonValueKind.Number: return json.GetRawText().IndexOfAny(new[] { '.', 'e', 'E' }) < 0 ? json.GetInt32() : json.GetDecimal();
            // Each array element must decode to an EntityReference.
            case JsonValueKind.Array: return new EntityReferenceCollection(json.EnumerateArray().Select(v => (EntityReference)ToValue(v)).ToList());
        }
        // Objects are recognised by the first key matched, in this order. For example,
        // {"ref":"account","id":G} gives an EntityReference, an object with only logicalName
        // becomes a nested entity, and an object with no known key is rejected.
        if (json.TryGetProperty("money", out var money)) return new Money(money.GetDecimal());
        if (json.TryGetProperty("option", out var option)) return new OptionSetValue(option.GetInt32());
        if (json.TryGetProperty("ref", out var logicalName)) return new EntityReference(logicalName.GetString(), json.GetProperty("id").GetGuid());
        if (json.TryGetProperty("date", out var date)) return date.GetDateTime();
        if (json.TryGetProperty("double", out var number)) return number.GetDouble();
        if (json.TryGetProperty("relationship", out var relationship)) return new Relationship(relationship.GetString());
        if (json.TryGetProperty("logicalName", out _)) return ToEntity(json);
        throw new FormatException("unknown value " + json.GetRawText());
    }

    static void Print(string title, Entity entity)
    {
        Console.WriteLine($"{title} {entity.Id}");
        // Attributes are printed sorted by name, so the output doesn't depend on insertion order.
        foreach (var attribute in entity.Attributes.OrderBy(a => a.Key)) Console.WriteLine($"  {attribute.Key}: {Format(attribute.Value)}");
    }

    /// <summary>
    /// The arms are checked in order, so DateTime is matched before the general IFormattable arm
    /// and gets the round-trip "o" format. Money and other numbers are printed in invariant
    /// culture, and null reaches its own arm because type patterns never match null.
    /// </summary>
    static string Format(object value) => value switch
    {
        EntityReference r => $"{r.LogicalName} {r.Id}",
        OptionSetValue o => o.Value.ToString(),
        Money m => m.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
        DateTime d => d.ToString("o"),
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        EntityReferenceCollection c => string.Join(", ", c.Select(Format)),
        Entity e => $"{e.LogicalName} {e.Id}",
        null => "(null)",
        _ => value.ToString()
    };
}
