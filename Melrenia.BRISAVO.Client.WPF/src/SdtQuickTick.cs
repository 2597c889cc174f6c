/*
 * Turns quick-tick launch arguments into Prism navigation. The parameterless QuickTick scans args
 * for two prefixed values and passes them to the two-argument overload. That overload maps the
 * kind to region navigation requests through the PrismNavigation supplied to the constructor. args
 * must be set before the parameterless call. The event aggregator is looked up from the service
 * locator on every access.
 */
using System;
using Melrenia.BRISAVO.Client.WPF.Common.PrismExtend;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Client.WPF.Common.Events;

namespace Melrenia.BRISAVO.Client.WPF
{
    public class SdtQuickTick
    {
        public PrismNavigation NavigationService;

        public IEventAggregator EventAggregator
        {
            get
            {
                return (IEventAggregator)ServiceLocator.Current.GetService(typeof(IEventAggregator));
            }
        }

        public SdtQuickTick(PrismNavigation service)
        {
            NavigationService = service;
        }

        public String[] args { get; set; }

        public void QuickTick()
        {
            string tickEnum = "";

            string tickId = "";
            // A missing prefix leaves its value empty, and a repeated prefix keeps the last match.
            // For example, "SDTToJSQuickTickId:42" yields tickId "42".
            foreach (string s in args)
            {
                if (s.StartsWith("SDTToJSQuickTickEnum:"))
                {
                    tickEnum = s.Replace("SDTToJSQuickTickEnum:", "");
                }
                if (s.StartsWith("SDTToJSQuickTickId:"))
                {
                    tickId = s.Replace("SDTToJSQuickTickId:", "");
                }
            }
            QuickTick(tickEnum, tickId);
        }


        public void QuickTick(string tickEnum, string tickId)
        {
            // Any kind other than the three handled here, including an empty string, causes no
            // navigation.
            if (tickEnum == "Keyword")
            {
                EventAggregator.GetEvent<TaskbarNotifyIconEvent>().Publish("AccountManageForQuickTrack");
                // UriQuery renders as a query string appended to the view name, e.g.
                // "AccountPageView?ViowName=AccordingPageView&ViewAction=Set".
                UriQuery uriQuery = new UriQuery();

                uriQuery.Add("ViowName", "AccordingPageView");
                uriQuery.Add("ViewAction", "Set");
                NavigationService.RequestNavigate("AccountPageModule", "Content", "AccountPageView", new Uri("AccountPageView" + uriQuery.ToString(), UriKind.Relative));
                // Second request: it puts NavigateHeaderView in NavigateTabRegion with a search
                // query carrying tickId as ViewValue, after the account page has been placed in
                // Content.
                UriQuery navigateQuery = new UriQuery();
                navigateQuery.Add("ViowName", "KeywordPageView");
                navigateQuery.Add("ViewAction", "Search");
                navigateQuery.Add("ViewValue", tickId);
                NavigationService.RequestNavigate("AccountPageModule", "NavigateTabRegion", "NavigateHeaderView", new Uri("NavigateHeaderView" + navigateQuery.ToString(), UriKind.Relative));
            }
            else if (tickEnum == "LockKeyword")
            {
                NavigationService.RequestNavigate("KeywordLockModule", "Content", "KeywordLockView", new Uri("KeywordLockView", UriKind.Relative));
            }
            else if (tickEnum == "SSYXWS")
            {
                NavigationService.RequestNavigate("MonitorModule", "Content", "MonitorView", new Uri("MonitorView", UriKind.Relative));
            }
        }
    }
}
