/*
 * Submits the interception form held in ItsVM to the remote service. DataSubmitCommandHandle
 * validates the whole form and builds an InterceptionSet. Depending on RemindPage, its Context is
 * taken from either the Context text or RemindURL. It adds one ISKeyword for each non-blank
 * keyword box, all sharing the same click count and InterceptMode. When at least one keyword is
 * present, the set is sent with BeginAddInterceptionSet, and the callback completes the call and
 * passes any exception to ExceptionCommon.
 */
using System;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Business;
using Melrenia.BRISAVO.Client.WPF.Common;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Events;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Client.WPF.Common.Serialize;

namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(InterceptionSetViewModel))]
    public class InterceptionSetViewModel : MonitorViewModelBase
    {
        private DelegateCommand dataSubmitCommand;

        public DelegateCommand DataSubmitCommand
        {
            get { return dataSubmitCommand; }
            set { dataSubmitCommand = value; RaisePropertyChanged("DataSubmitCommand"); }
        }

        /// <summary>
        /// Created directly rather than imported, so it is a fresh instance for each view model.
        /// </summary>
        private InterceptionSetVM itsVM = new InterceptionSetVM();

        public InterceptionSetVM ItsVM
        {
            get { return itsVM; }
            set { itsVM = value; RaisePropertyChanged("ItsVM"); }
        }

        public InterceptionSetViewModel()
        {
            DataSubmitCommand = new DelegateCommand(DataSubmitCommandHandle);
        }

        public void DataSubmitCommandHandle()
        {
            // When validation fails, the errors stay on ItsVM for the view to show and nothing is
            // sent.
            if (ItsVM.Validate())
            {
                InterceptionSet iset = new InterceptionSet();
                iset.SiteID = itsVM.SiteID;
                // Pages 0, 2, 5 and 6 send the Context text; any other page sends RemindURL, so
                // RemindPage 3 stores the URL in Context.
                if (itsVM.RemindPage == 0 || itsVM.RemindPage == 2 || itsVM.RemindPage == 5 || itsVM.RemindPage == 6)
                    iset.Context = itsVM.Context;
                else
                    iset.Context = itsVM.RemindURL;
                iset.Type = itsVM.Type;

                ISKeyword iskw1 = new ISKeyword();
                // Whitespace-only boxes are skipped, but a kept keyword is stored untrimmed; the
                // same rule repeats for boxes two to five.
                if (itsVM.KeyWord1 != null && itsVM.KeyWord1.Trim() != "")
                {
                    iskw1.Keyword = itsVM.KeyWord1;
                    int clickTime = 0;
                    // ClickTime has passed validation, but TryParse leaves 0 if parsing fails, as
                    // for digits beyond Int32.MaxValue.
                    Int32.TryParse(itsVM.ClickTime, out clickTime);
                    iskw1.Click = clickTime;
                    iskw1.KeywordType = itsVM.InterceptMode;
                    iset.IsKeywords.Add(iskw1);                    
                }
                ISKeyword iskw2 = new ISKeyword();
                if (itsVM.KeyWord2 != null && itsVM.KeyWord2.Trim() != "")
                {
                    iskw2.Keyword = itsVM.KeyWord2;
                    int clickTime = 0;
                    Int32.TryParse(itsVM.ClickTime, out clickTime);
                    iskw2.Click = clickTime;
                    iskw2.KeywordType = itsVM.InterceptMode;
                    iset.IsKeywords.Add(iskw2);
                }
                ISKeyword iskw3 = new ISKeyword();
                if (itsVM.KeyWord3 != null && itsVM.KeyWord3.Trim() != "")
                {
                    iskw3.Keyword = itsVM.KeyWord3;
                    int clickTime = 0;
                    Int32.TryParse(itsVM.ClickTime, out clickTime);
                    iskw3.Click = clickTime;
                    iskw3.KeywordType = itsVM.InterceptMode;
                    iset.IsKeywords.Add(iskw3);
                }
                ISKeyword iskw4 = new ISKeyword();
                if (itsVM.KeyWord4 != null && itsVM.KeyWord4.Trim() != "")
                {
                    iskw4.Keyword = itsVM.KeyWord4;
                    int clickTime = 0;
                    Int32.TryParse(itsVM.ClickTime, out clickTime);
                    iskw4.Click = clickTime;
                    iskw4.KeywordType = itsVM.InterceptMode;
                    iset.IsKeywords.Add(iskw4);
                }
                ISKeyword iskw5 = new ISKeyword();
                if (itsVM.KeyWord5 != null && itsVM.KeyWord5.Trim() != "")
                {
                    iskw5.Keyword = itsVM.KeyWord5;
                    int clickTime = 0;
                    Int32.TryParse(itsVM.ClickTime, out clickTime);
                    iskw5.Click = clickTime;
                    iskw5.KeywordType = itsVM.InterceptMode;
                    iset.IsKeywords.Add(iskw5);
                }

                // If all five boxes are blank, nothing is sent and no message is shown.
                if (iset.IsKeywords != null && iset.IsKeywords.Count > 0)                
                {
                    // Services is read once so that the Begin and End calls go to the same client
                    // object.
                    BRISAVOClient services = Services;
                    services.BeginAddInterceptionSet(iset, result =>
                    {
                        try
                        {
                            // The result is discarded; this call only surfaces any exception from
                            // the service operation.
                            services.EndAddInterceptionSet(result);
                        }
                        catch (Exception ex)
                        {
                            ExceptionCommon.ExceptionCatch(ex);
                        }
                    }, null);
                }
            }
        }
    }
}
