/*
 * Turns one suggested creative (a title and description in a CreativeInfo) into an editable
 * Creative entity for a recommendation list owned by BaiduRecommendCreativeViewModel. The
 * constructor fills the entity, defaults the remaining fields and validates it, then wires the
 * edit command. That command marks this item as the parent's selected creative by looking it up in
 * the parent's CreativeList. PreviewType and IsSelected are bindable view state, and the hyperlink
 * command hands a clicked string to HyperlinkClickCommand.OnClickCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.AccountPage.CustomControls;
using Melrenia.BRISAVO.Client.WPF.Common.Validations;
using Microsoft.Practices.ServiceLocation;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.ClientRankingLock.Login.Properties;
using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.SearchEngineVM;
using System.Windows.Input;
using System.Windows;
using System.ServiceModel;
using Melrenia.BRISAVO.Client.WPF.Business.Orders;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.OrderCommissionService;
using Melrenia.BRISAVO.Client.WPF.Common.OrderStatusInterTransfer;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PriceService;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.OrderManageService;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.Common.Command;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    public class CreativeInfoEdit : NotificationObject
    {
        #region Fields

        Creative _entity;
        /// <summary>
        /// Parent view model; EditCteative reads its CreativeList and writes its
        /// SelectedCreativeInfoEdit, so it must be set before the command runs.
        /// </summary>
        BaiduRecommendCreativeViewModel BaiduRecommendCreativeViewModel;
        CreativePreviewType _previewType;
        private DelegateCommand _editClickCommand;
        private bool _isSelected;
        #endregion 
        #region Public Properties

        public Creative Entity
        {
            get
            {
                return _entity;
            }
            set
            {
                _entity = value;
                RaisePropertyChanged("Entity");
            }
        }
        public CreativeInfoEdit(BaiduRecommendCreativeViewModel vm,CreativeInfo creativeInfo, List<Melrenia.BRISAVO.Client.DataModels.EntityExtend.UrlModel> urlList)
        {
            this.BaiduRecommendCreativeViewModel = vm;
            Entity = new Creative();
            PreviewType = CreativePreviewType.Default;
            Entity.CreativeTitle = creativeInfo.CreativeTitle;
            Entity.Description1 = creativeInfo.Description;
            // An empty list gives a fixed default URL and display URL; otherwise both come from
            // the first UrlModel, so any later entries are ignored.
            if (urlList.Count <= 0)
            {
                Entity.URL = "http://www.sample-site.example";
                Entity.ShowURL = "www.sample-site.example";
            }
            else
            {
                Entity.URL = urlList.FirstOrDefault().Url;
                Entity.ShowURL = urlList.FirstOrDefault().ShowUrl;
            }
            Entity.IsEnabled = true;
            Entity.SearchEngineID = 1;
            // Runs only after every field is assigned, so validation sees the finished entity
            // rather than a half-filled one.
            Entity.Validate();
            EditClickCommand = new DelegateCommand(EditCteative);
        }


        public CreativePreviewType PreviewType
        {
            get
            {
                return _previewType;
            }
            set
            {
                _previewType = value;
                RaisePropertyChanged("PreviewType");
            }
        }
        #endregion
        public DelegateCommand EditClickCommand
        {
            get
            {
                return _editClickCommand;
            }
            set
            {
                _editClickCommand = value;
                RaisePropertyChanged("EditClickCommand");
            }
        }
        void EditCteative()
        {
            // Casting both sides to object makes == a reference comparison, bypassing any equality
            // overloads on Creative; the match is the wrapper holding this exact entity, and if
            // none is in the list the selection becomes null.
            BaiduRecommendCreativeViewModel.SelectedCreativeInfoEdit = BaiduRecommendCreativeViewModel.CreativeList.Where(o => (object)o.Entity == (object)Entity).ToList().FirstOrDefault();
        }
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                this._isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }
        ICommand _hyperlinkClickCommand;
        public ICommand HyperlinkClickCommandex
        {
            get
            {

                // Built once on first read and reused on every later get, so bindings share one
                // command instance.
                if (this._hyperlinkClickCommand == null)
                {
                    _hyperlinkClickCommand = new DelegateCommand<string>((str) =>
                    {
                        // The bound string parameter is forwarded unchanged to the static handler.
                        HyperlinkClickCommand.OnClickCommand(str);
                    });
                }
                return this._hyperlinkClickCommand;
            }
        }
    }
}
