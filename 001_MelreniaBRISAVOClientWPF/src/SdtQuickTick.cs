/*
 * Turns a request into Prism region navigation. The request comes either from command-line
 * arguments or from an explicit kind and id. QuickTick() scans CommandLineArgs for two prefixed
 * arguments, strips the prefixes and passes the results to QuickTick(kind, id). That overload
 * compares the kind with three fixed values and drives the injected PrismNavigation. For the first
 * value it also publishes a TaskbarNotifyIconEvent and navigates twice, the second time carrying
 * the id in the query.
 */
namespace Melrenia.BRISAVO.Client.WPF
{
    using Melrenia.BRISAVO.Client.WPF.Common.Events;
    using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
    using Microsoft.Practices.Prism;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.ServiceLocation;
    using System;

    public class SdtQuickTick
    {
        /// <summary>
        /// Supplied by the constructor and used for every navigation request.
        /// </summary>
        public PrismNavigation NavigationService;
        private string[] commandLineArgs;

        public IEventAggregator EventAggregator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The aggregator is resolved from the ServiceLocator on each access rather than
                // cached, so the locator must be set up before QuickTick runs.
                return (IEventAggregator)ServiceLocator.Current.GetService(typeof(IEventAggregator));
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SdtQuickTick(PrismNavigation service)
        {
            this.NavigationService = service;
        }

        public string[] CommandLineArgs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.commandLineArgs;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.commandLineArgs = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void QuickTick()
        {
            string tickEnum = string.Empty;
            string tickId = string.Empty;
            // CommandLineArgs must be assigned first, because iterating a null array throws
            // NullReferenceException. If a prefix matches several arguments, the last one wins,
            // and arguments matching neither prefix are ignored.
            foreach (string arg in this.CommandLineArgs)
            {
                if (arg.StartsWith(StringLookup.Lookup.yF4Z8G5TO(66)))
                {
                    // Replace removes every occurrence of the looked-up text anywhere in the
                    // argument, not only at its start.
                    tickEnum = arg.Replace(StringLookup.Lookup.yF4Z8G5TO(112), string.Empty);
                }
                if (arg.StartsWith(StringLookup.Lookup.yF4Z8G5TO(158)))
                {
                    tickId = arg.Replace(StringLookup.Lookup.yF4Z8G5TO(200), string.Empty);
                }
            }
            // A value with no matching argument stays string.Empty, never null.
            this.QuickTick(tickEnum, tickId);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void QuickTick(string tickEnum, string tickId)
        {
            // String == is an ordinal, case-sensitive comparison. A kind that matches none of the
            // three values does nothing and raises no error.
            if (tickEnum == StringLookup.Lookup.yF4Z8G5TO(242))
            {
                // The taskbar event is published before either navigation, and the two navigations
                // run in this order.
                this.EventAggregator.GetEvent<TaskbarNotifyIconEvent>().Publish(StringLookup.Lookup.yF4Z8G5TO(260));
                UriQuery query = new UriQuery();
                query.Add(StringLookup.Lookup.yF4Z8G5TO(316), StringLookup.Lookup.yF4Z8G5TO(336));
                query.Add(StringLookup.Lookup.yF4Z8G5TO(374), StringLookup.Lookup.yF4Z8G5TO(398));
                // The target URI is a relative path followed by the text of the UriQuery.
                this.NavigationService.RequestNavigate(StringLookup.Lookup.yF4Z8G5TO(408), StringLookup.Lookup.yF4Z8G5TO(446), StringLookup.Lookup.yF4Z8G5TO(464), new System.Uri(StringLookup.Lookup.yF4Z8G5TO(498) + query.ToString(), UriKind.Relative));
                UriQuery query2 = new UriQuery();
                query2.Add(StringLookup.Lookup.yF4Z8G5TO(532), StringLookup.Lookup.yF4Z8G5TO(552));
                query2.Add(StringLookup.Lookup.yF4Z8G5TO(586), StringLookup.Lookup.yF4Z8G5TO(610));
                // tickId goes into the query as given, so an empty id produces an empty value.
                query2.Add(StringLookup.Lookup.yF4Z8G5TO(626), tickId);
                this.NavigationService.RequestNavigate(StringLookup.Lookup.yF4Z8G5TO(648), StringLookup.Lookup.yF4Z8G5TO(686), StringLookup.Lookup.yF4Z8G5TO(724), new System.Uri(StringLookup.Lookup.yF4Z8G5TO(764) + query2.ToString(), UriKind.Relative));
            }
            else if (tickEnum == StringLookup.Lookup.yF4Z8G5TO(804))
            {
                // The other two kinds each make a single navigation to a fixed relative URI with
                // no query.
                this.NavigationService.RequestNavigate(StringLookup.Lookup.yF4Z8G5TO(830), StringLookup.Lookup.yF4Z8G5TO(868), StringLookup.Lookup.yF4Z8G5TO(886), new Uri(StringLookup.Lookup.yF4Z8G5TO(920), UriKind.Relative));
            }
            else if (tickEnum == StringLookup.Lookup.yF4Z8G5TO(954))
            {
                this.NavigationService.RequestNavigate(StringLookup.Lookup.yF4Z8G5TO(970), StringLookup.Lookup.yF4Z8G5TO(1000), StringLookup.Lookup.yF4Z8G5TO(1018), new Uri(StringLookup.Lookup.yF4Z8G5TO(1044), UriKind.Relative));
            }
        }
    }
}
