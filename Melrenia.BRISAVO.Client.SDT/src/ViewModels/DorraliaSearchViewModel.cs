/*
 * A search view model exported through MEF whose command turns search text into a redirect
 * request. ClickCommand calls ClickExecute, which escapes the text, builds a relative search path
 * with it as the k query value and escapes that whole path. GotoDorralia sends the path together
 * with the user's sem id to the service's RedirectToDorraLia call on a background thread. When
 * that call completes, it opens the returned redirect address, or a fixed fallback address when
 * the reply has none.
 */
using System;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using System.ComponentModel.Composition;
using System.Security;
using Melrenia.BRISAVO.Client.WPF.Common.Services;
using MelreNia.BRISAVO.Client.Login.Common;

namespace Melrenia.BRISAVO.Client.SDT.ViewModels
{
    /// <summary>
    /// NonShared makes each import create a new instance, so no search state is shared between
    /// views.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export]
    public class DorraliaSearchViewModel : ViewModelBase
    {
        private DelegateCommand<string> clickCommand;
        public DelegateCommand<string> ClickCommand
        {
            get { return clickCommand; }
            set { clickCommand = value; RaisePropertyChanged("ClickCommand"); }
        }

        private string _searchText;
        /// <summary>
        /// 搜索内容
        /// </summary>
        public string SearchText
        {
            set
            {
                _searchText = value;
                RaisePropertyChanged("SearchText");
            }
            get
            {
                return this._searchText;
            }
        }

        public DorraliaSearchViewModel()
        {
            ClickCommand = new DelegateCommand<string>(ClickExecute);
        }

        public void ClickExecute(string param)
        {
            try
            {
                // For example "a b&c" becomes "a%20b%26c", giving "/so/sj?k=a%20b%26c", which the
                // second escape turns into "%2Fso%2Fsj%3Fk%3Da%2520b%2526c". A null param throws
                // here and is logged below.
                param = Uri.EscapeDataString(param);
                string url = "/so/sj?k=" + param;
                url = Uri.EscapeDataString(url);
                GotoDorralia(url);
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this, ex);
            }
        }

        private void GotoDorralia(string url)
        {
            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaRedirectInfo ent;
            try
            {
                // Wrapping the synchronous service call in a delegate lets BeginInvoke run it on a
                // thread-pool thread, so the UI thread is not blocked.
                Func<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaRedirectInfo, Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaRedirectInfoResponse> func
                    = this.Services.RedirectToDorraLia;

                ent = new Services.WCF.ServiceReferences.BRISAVOService.DorraLiaRedirectInfo();
                ent.sem_id = ClientUserInfo.Sem_Id;
                ent.dest = url;
                func.BeginInvoke(ent,
                    (res) =>
                    {
                        try
                        {
                            // EndInvoke rethrows any exception from the service call, so service
                            // faults surface inside this callback rather than in the outer try.
                            Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaRedirectInfoResponse response = func.EndInvoke(res);
                            if (!string.IsNullOrEmpty(response.redirect_url))
                            {
                                OpenUrlService.OpenUrl(response.redirect_url);
                            }
                            else
                            {
                                // Used when redirect_url is null or empty.
                                OpenUrlService.OpenUrl("http://www.search-portal.example/");
                            }
                        }
                        catch (System.ServiceModel.FaultException<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage> faultex)
                        {
                            Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess.ExceptionCommon.ExceptionCatch(faultex);
                        }
                        catch (Exception ex)
                        {
                            Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess.ExceptionCommon.ExceptionCatch(ex);
                        }
                    },
                    null);
            }
            catch (Exception ex)
            {
                // Only errors raised before the asynchronous call starts reach this catch.
                WPF.Common.MessageBoxInDispatcher.Show("出错啦！" + ex.Message);
            }
        }
    }
}
