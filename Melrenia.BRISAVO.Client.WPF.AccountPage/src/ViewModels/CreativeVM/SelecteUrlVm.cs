/*
 * Backs a URL picker: the view binds to UrlList and SelectCommand, and running the command with an
 * entry stores one of that entry's two addresses in SelectedUrl, marks the result Confirmed and
 * sets CloseWindow to true. IfSowUrl decides which address is taken and, through its setter, which
 * of the two visibility properties is Visible, so the column shown matches the value picked.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Views;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.DataModels.EntityExtend;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Win32;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SelecteUrlVm:DataErrorInfoBase
    {
       private List<UrlModel> urlList;
       private bool ifSowUrl;
       private DelegateCommand<UrlModel> selectCommand;
       private Visibility showUrlVisibility;
       private Visibility urlVisibility;
       /// <summary>
       /// Starts null, so the command's assignment of true is always a change and raises the
       /// notification.
       /// </summary>
       private bool? closeWindow = null;
       public string SelectedUrl;

       public SelecteUrlVm()
       {
           // IfSowUrl is read when the command runs, not when it is built, so changing the flag
           // later changes which field is stored; the entry passed in is dereferenced and must not
           // be null.
           this.SelectCommand = new DelegateCommand<UrlModel>(a =>
           {
               if (this.IfSowUrl)
               {
                   this.SelectedUrl = a.ShowUrl;
               }
               else
               {
                   this.SelectedUrl = a.Url;
               }
          
               // Confirmed is set before CloseWindow, so a handler of the CloseWindow change can
               // already read the result.
               this.Confirmed = true;
               CloseWindow = true;
           });
       }

       public List<UrlModel> UrlList
       {
           get { return urlList; }
           set 
           { 
               urlList = value;
               this.RaisePropertyChanged("UrlList");
           }
       }

       public bool IfSowUrl
       {
           get { return ifSowUrl; }
           set 
           { 
               ifSowUrl = value;

               // Exactly one of the two ends up Visible; until this setter first runs both fields
               // hold the enum default, Visible, so both columns show.
               if (this.IfSowUrl)
               {
                   this.ShowUrlVisibility = Visibility.Visible;
                   this.UrlVisibility = Visibility.Collapsed;
               }
               else
               {
                   this.ShowUrlVisibility = Visibility.Collapsed;
                   this.UrlVisibility = Visibility.Visible;
               }
           }
       }

       public Visibility ShowUrlVisibility
       {
           get { return showUrlVisibility; }
           set 
           { 
               showUrlVisibility = value;
               this.RaisePropertyChanged("ShowUrlVisibility");
           }
       }

       public Visibility UrlVisibility
       {
           get { return urlVisibility; }
           set 
           { 
               urlVisibility = value;
               this.RaisePropertyChanged("UrlVisibility");
           }
       }

       public DelegateCommand<UrlModel> SelectCommand
       {
           get { return selectCommand; }
           set { selectCommand = value;
           this.RaisePropertyChanged("SelectCommand");
           }
       }

       public bool? CloseWindow
       {
           get { return closeWindow; }
           set 
           { 
              closeWindow = value;
              this.RaisePropertyChanged("CloseWindow");
           }
       }
    }
}
