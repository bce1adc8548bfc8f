/*
 * Builds the in-memory organization for the tests and runs a plug-in in it as one message would.
 * New seeds the records, and Run fills a plug-in context by hand and executes the plug-in.
 * Snapshot turns stored records into a string so tests can compare them before and after a run.
 */
using System;
using System.Linq;
using System.Reflection;
using FakeXrmEasy.Abstractions;
using FakeXrmEasy.Abstractions.Enums;
using FakeXrmEasy.Abstractions.Plugins;
using FakeXrmEasy.Middleware;
using FakeXrmEasy.Middleware.Crud;
using FakeXrmEasy.Middleware.Messages;
using FakeXrmEasy.Plugins;
using Microsoft.Xrm.Sdk;

namespace TimeNBilling.Tests
{
    /// <summary>The in-memory organization (FakeXrmEasy) that stands in for the CRM server in the tests.</summary>
    public static class Org
    {
        public static IXrmFakedContext New(params Entity[] records)
        {
            // CRUD and the message executors from FakeXrmEasy's own assembly are wired in, so the
            // plug-ins' create, update, retrieve, query and other requests are served.
            var context = MiddlewareBuilder.New()
                .AddCrud()
                .AddFakeMessageExecutors(Assembly.GetAssembly(typeof(FakeXrmEasy.FakeMessageExecutors.AddListMembersListRequestExecutor)))
                .UseCrud()
                .UseMessages()
                .SetLicense(FakeXrmEasyLicense.RPL_1_5)
                .Build();
            // Lets tests and plug-ins work with the early-bound Xrm types, such as a CreateQuery
            // of privavia_worktypecost.
            context.EnableProxyTypes(typeof(Xrm.XrmContext).Assembly);
            context.Initialize(records);
            return context;
        }

        /// <summary>Runs the plug-in for one message; target is the Target or, for SetState, the EntityMoniker.</summary>
        public static void Run(IXrmFakedContext context, IPlugin plugin, string message, object target, Entity pre = null, string preName = "Pre", params (string Key, object Value)[] inputs)
        {
            var step = context.GetDefaultPluginContext();
            step.MessageName = message;
            // Stage 40 and depth 1 are the same for every run, whatever stage a plug-in's name
            // suggests.
            step.Stage = 40;
            step.Depth = 1;
            // Any target that is not an EntityReference must be an Entity, or the cast throws.
            var reference = target as EntityReference ?? ((Entity)target).ToEntityReference();
            step.PrimaryEntityName = reference.LogicalName;
            step.PrimaryEntityId = reference.Id;
            step.InputParameters = new ParameterCollection { { message == "SetState" ? "EntityMoniker" : "Target", target } };
            // Inputs are added after the Target and would replace it if one used the same key.
            foreach (var input in inputs) step.InputParameters[input.Key] = input.Value;
            if (pre != null) step.PreEntityImages = new EntityImageCollection { { preName, pre } };
            context.ExecutePluginWith(step, plugin);
        }

        /// <summary>The records of the given logical names, each with its attributes, as one string to compare.</summary>
        public static string Snapshot(IXrmFakedContext context, params string[] logicalNames) =>
            string.Join("|", logicalNames.SelectMany(n => context.CreateQuery(n).ToList()
                .Select(e => n + ":" + e.Id + ":" + string.Join(",", e.Attributes.OrderBy(a => a.Key).Select(a => a.Key + "=" + Format(a.Value))))));

        /// <summary>
        /// Reduces references, option sets and money to their plain values so Snapshot compares
        /// contents rather than object instances; attributes are sorted by key first, so their
        /// order does not matter.
        /// </summary>
        static string Format(object value) => value switch
        {
            EntityReference r => r.Id.ToString(),
            OptionSetValue o => o.Value.ToString(),
            Money m => m.Value.ToString(),
            _ => Convert.ToString(value)
        };
    }
}
