/*
 * Applies bulk edits to the URL and ShowURL of a list of Creative objects, and drives the
 * word-replace dialog for the creatives selected in the grid. dealCreativeAdvanceModify reads the
 * mode and operation flags from an AdvanceWebModifyViewModel. It edits each creative in memory,
 * rejects results over per-engine byte limits and reports a summary. It then sends the accepted
 * creatives to CreativeBll.BatchUpdateCreative on a background delegate call and releases
 * CreativeAdvanceWebModifyParameter's busy state when that call ends. The word-replace flow has to
 * start with openCreativeWordReplaceParameter, which stores a fresh WordReplaceViewModel in
 * CreativeWrodReplaceParameter; Yes_Click, checkQuery and btnClickConfirmQuery all read that
 * shared instance. Both checkQuery and btnClickConfirmQuery take the IsSelected creatives from
 * SelectedCreativeList and pass them through GridPagerReplaceConfirm.
 */
namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
    using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
    using Melrenia.BRISAVO.Client.WPF.Common.Extend;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Windows;

    public partial class CreativeListViewModel : CopyCutPasteModelBase, IDataPager
    {
        /// <summary>
        /// Picks a mode from IsURLChecked and IsShowURLChecked: URL only, ShowURL only, or both.
        /// Within that mode the first set flag among replace, insert-after, remove-parameter and
        /// remove-web chooses the operation. When neither link flag is set, no field changes, but
        /// the list still goes through the summary message and the batch update.
        /// </summary>
        void dealCreativeAdvanceModify(List<Creative> creativeList, AdvanceWebModifyViewModel modifyParameter)
        {
            // With a null parameter the method does nothing at all: no edit, no message, no
            // update, and ButtonEnabled is not touched.
            if (null != modifyParameter)
            {
                // Counts failed field edits, not creatives. In the combined mode one creative can
                // fail on both URL and ShowURL and add two.
                int failedCount = 0;
                // Holds one resource message per failed field. Duplicates are removed before the
                // summary is built.
                List<string> errorList = new List<string>();
                // Creatives listed here are removed from creativeList before saving. A creative
                // can appear twice in the combined mode, and a second Remove of the same item
                // finds nothing.
                List<Creative> failedCreativeList = new List<Creative>();
                //以下是链接的高级修改
                if (modifyParameter.IsURLChecked && !modifyParameter.IsShowURLChecked)
                {
                    //根据用户的选择进行修改
                    if (modifyParameter.IsReplaceWebChecked)
                    {
                        // Every creative gets the same replacement text. Only the per-engine
                        // length check can keep a creative's URL unchanged.
                        foreach (Creative creative in creativeList)
                        {
                            string urlContent = modifyParameter.ReplaceWrodWeb;
                            string urlModify = "";
                            if (urlContent.Length > 7)
                            {
                                if (urlContent.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || urlContent.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                                {
                                    urlModify = urlContent;
                                }
                                else
                                {
                                    urlModify = "http://" + urlContent;
                                }
                            }
                            else
                            {
                                urlModify = "http://" + urlContent;
                            }

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int replaceUrlByte = urlModify.GetByteCount();
                            // Only SearchEngineName.百度 and SearchEngineName.谷歌 are handled. A
                            // creative with any other SearchEngineID keeps its URL, is not counted
                            // as failed, and is still marked dirty and saved.
                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                // The URL limit is 1024 bytes for both engines. Only the failure
                                // message differs.
                                if (replaceUrlByte <= 1024)
                                {
                                    creative.URL = urlModify;
                                }
                                else
                                {
                                    // On failure the creative keeps its old URL and is queued for
                                    // removal from the save list.
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (replaceUrlByte <= 1024)
                                {
                                    creative.URL = urlModify;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }


                            // Called for every creative in the loop, including those that failed
                            // the length check.
                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsInsertAfterWebChecked)
                    {
                        foreach (Creative creative in creativeList)
                        {
                            // Inserting at index URL.Length appends InsertWrodAfterWeb to the end
                            // of the current URL.
                            string urlMidified = creative.URL.Insert(creative.URL.Length, modifyParameter.InsertWrodAfterWeb);

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int insertUrlLength = urlMidified.GetByteCount();

                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (insertUrlLength <= 1024)
                                {
                                    creative.URL = urlMidified;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (insertUrlLength <= 1024)
                                {
                                    creative.URL = urlMidified;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsRemoveParameterFromWebChecked)
                    {
                        // Only creatives whose URL already contains the parameter text after "?"
                        // or after a later "&" are edited. With an empty parameter, this list is
                        // empty and no URL changes.
                        List<Creative> needModifyCreatives = besureHaveParameter(creativeList, modifyParameter);
                        foreach (Creative creative in needModifyCreatives)
                        {
                            // UrlPatameterRemove builds the new URL. Its result is then held to
                            // the same 1024-byte limit as the other operations.
                            string removeString = UrlPatameterRemove.getNewUrlAfterRemoveParameter(creative.URL, modifyParameter.RemoveParameterFromWeb);

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int removeUrlByte = removeString.GetByteCount();

                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (removeUrlByte <= 1024)
                                {
                                    creative.URL = removeString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (removeUrlByte <= 1024)
                                {
                                    creative.URL = removeString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsRemoveWebChecked)
                    {
                        foreach (Creative creative in creativeList)
                        {
                            // Clearing needs no length check, so this operation never adds to
                            // failedCount.
                            creative.URL = "";

                            this.ModleStateDirty(creative);
                        }
                    }

                }
                else if (!modifyParameter.IsURLChecked && modifyParameter.IsShowURLChecked)
                {
                    //根据用户的选择进行修改
                    if (modifyParameter.IsReplaceWebChecked)
                    {
                        foreach (Creative creative in creativeList)
                        {
                            string replaceString = modifyParameter.ReplaceWrodWeb;

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int replaceUrlByte = replaceString.GetByteCount();
                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                // ShowURL limits differ by engine: at most 36 bytes for
                                // SearchEngineName.百度 and at most 35 for SearchEngineName.谷歌. For
                                // example, a 36-byte value passes for the first engine and fails
                                // for the second.
                                if (replaceUrlByte <= 36)
                                {
                                    creative.ShowURL = replaceString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (replaceUrlByte <= 35)
                                {
                                    creative.ShowURL = replaceString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsInsertAfterWebChecked)
                    {
                        foreach (Creative creative in creativeList)
                        {
                            // Appends InsertWrodAfterWeb to the existing ShowURL, then checks the
                            // result against the 36- or 35-byte limit.
                            string insertShowURLString = creative.ShowURL.Insert(creative.ShowURL.Length, modifyParameter.InsertWrodAfterWeb);

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int insertShowUrlByte = insertShowURLString.GetByteCount();

                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (insertShowUrlByte <= 36)
                                {
                                    creative.ShowURL = insertShowURLString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (insertShowUrlByte <= 35)
                                {
                                    creative.ShowURL = insertShowURLString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsRemoveParameterFromWebChecked)
                    {
                        // The filter checks ShowURL here, because besureHaveParameter looks at
                        // ShowURL in this mode.
                        List<Creative> needModifyCreatives = besureHaveParameter(creativeList, modifyParameter);
                        foreach (Creative creative in needModifyCreatives)
                        {
                            // Runs the parameter remover on the ShowURL string rather than on the
                            // URL.
                            string removeString = UrlPatameterRemove.getNewUrlAfterRemoveParameter(creative.ShowURL, modifyParameter.RemoveParameterFromWeb);

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int removeShowUrlByte = removeString.GetByteCount();

                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (removeShowUrlByte <= 36)
                                {
                                    creative.ShowURL = removeString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (removeShowUrlByte <= 35)
                                {
                                    creative.ShowURL = removeString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsRemoveWebChecked)
                    {
                        foreach (Creative creative in creativeList)
                        {
                            // Empties the ShowURL with no check. This never fails.
                            creative.ShowURL = "";

                            this.ModleStateDirty(creative);
                        }
                    }
                }
                else if (modifyParameter.IsURLChecked && modifyParameter.IsShowURLChecked)
                {
                    //根据用户的选择进行修改
                    if (modifyParameter.IsReplaceWebChecked)
                    {
                        // In the combined mode the URL and ShowURL are checked separately. If one
                        // passes and the other fails, the passing field has already changed in
                        // memory, yet the creative is still removed from the save list.
                        foreach (Creative creative in creativeList)
                        {
                            string urlContent = modifyParameter.ReplaceWrodWeb;
                            string urlModify = "";
                            string showUrlReplaceString = "";
                            // The URL gets the same prefix rule as the URL-only replace, while
                            // showUrlReplaceString always receives the raw text.
                            if (urlContent.Length > 7)
                            {
                                if (urlContent.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || urlContent.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                                {
                                    urlModify = urlContent;
                                    showUrlReplaceString = urlContent;
                                }
                                else
                                {
                                    urlModify = "http://" + urlContent;
                                    showUrlReplaceString = urlContent;
                                }
                            }
                            else
                            {
                                urlModify = "http://" + urlContent;
                                showUrlReplaceString = urlContent;
                            }


                            #region URL

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int replaceUrlByte = urlModify.GetByteCount();
                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (replaceUrlByte <= 1024)
                                {
                                    creative.URL = urlModify;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (replaceUrlByte <= 1024)
                                {
                                    creative.URL = urlModify;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            #endregion


                            #region ShowURL

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int replaceShowUrlByte = showUrlReplaceString.GetByteCount();
                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (replaceShowUrlByte <= 36)
                                {
                                    creative.ShowURL = showUrlReplaceString;
                                }
                                else
                                {
                                    // A creative that already failed its URL check is counted and
                                    // listed a second time here.
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (replaceShowUrlByte <= 35)
                                {
                                    creative.ShowURL = showUrlReplaceString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            #endregion


                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsInsertAfterWebChecked)
                    {
                        foreach (Creative creative in creativeList)
                        {
                            // Both links get the same appended text, but each result is checked
                            // against its own limit.
                            string urlMidified = creative.URL.Insert(creative.URL.Length, modifyParameter.InsertWrodAfterWeb);
                            string showUrlMidified = creative.ShowURL.Insert(creative.ShowURL.Length, modifyParameter.InsertWrodAfterWeb);

                            #region URL

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int insertUrlLength = urlMidified.GetByteCount();

                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (insertUrlLength <= 1024)
                                {
                                    creative.URL = urlMidified;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (insertUrlLength <= 1024)
                                {
                                    creative.URL = urlMidified;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            #endregion


                            #region ShowURL

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int insertShowUrlLength = showUrlMidified.GetByteCount();

                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (insertShowUrlLength <= 36)
                                {
                                    creative.ShowURL = showUrlMidified;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (insertShowUrlLength <= 35)
                                {
                                    creative.ShowURL = showUrlMidified;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            #endregion


                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsRemoveParameterFromWebChecked)
                    {
                        // A creative qualifies if either its URL or its ShowURL holds the
                        // parameter. Both links of a qualifying creative are then passed through
                        // the remover.
                        List<Creative> needModifyCreatives = besureHaveParameter(creativeList, modifyParameter);
                        foreach (Creative creative in needModifyCreatives)
                        {
                            #region URL

                            string removeString = UrlPatameterRemove.getNewUrlAfterRemoveParameter(creative.URL, modifyParameter.RemoveParameterFromWeb);
                            // The ShowURL is processed even when only the URL held the parameter.
                            // The remover's result is then length-checked like any other edit.
                            string removeShowUrlString = UrlPatameterRemove.getNewUrlAfterRemoveParameter(creative.ShowURL, modifyParameter.RemoveParameterFromWeb);

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int removeUrlByte = removeString.GetByteCount();

                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (removeUrlByte <= 1024)
                                {
                                    creative.URL = removeString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (removeUrlByte <= 1024)
                                {
                                    creative.URL = removeString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCreativeURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            #endregion


                            #region ShowURL

                            //去检查字符长度是否超长，如果超长，取消修改此条记录。（百度和谷歌的限制不同）
                            int removeShowUrlByte = removeShowUrlString.GetByteCount();

                            if (creative.SearchEngineID == (int)SearchEngineName.百度)
                            {
                                if (removeShowUrlByte <= 36)
                                {
                                    creative.ShowURL = removeShowUrlString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.BaiduCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }
                            else if (creative.SearchEngineID == (int)SearchEngineName.谷歌)
                            {
                                if (removeShowUrlByte <= 35)
                                {
                                    creative.ShowURL = removeShowUrlString;
                                }
                                else
                                {
                                    failedCount++;
                                    errorList.Add(AccountResource.GoogleCrativeShowURLMax);
                                    failedCreativeList.Add(creative);
                                }
                            }

                            #endregion


                            this.ModleStateDirty(creative);
                        }
                    }
                    else if (modifyParameter.IsRemoveWebChecked)
                    {
                        foreach (Creative creative in creativeList)
                        {
                            // Both links are cleared with no length check.
                            creative.URL = "";
                            creative.ShowURL = "";

                            this.ModleStateDirty(creative);
                        }
                    }
                }

                // The template takes the total count and the failed count, followed by the
                // numbered failure reasons.
                string descErrorString = "{0}个更新完成,{1}个更新失败,失败原因是:";
                // Distinct leaves at most one copy of each message, however many creatives failed
                // for that reason.
                errorList = errorList.Distinct().ToList();
                for (int i = 0; i < errorList.Count; i++)
                {
                    // With two distinct reasons, the template gains "\n1.<first reason>\n2.<second
                    // reason>".
                    descErrorString = descErrorString + "\n" + (i + 1) + "." + errorList[i];
                }

                // Placeholder {0} receives the full list count, taken before failed creatives are
                // removed. The message is shown on every call with a non-null parameter, even when
                // nothing failed.
                MessageBoxInDispatcher.Show(string.Format(descErrorString, creativeList.Count, failedCount));

                // Removal edits the caller's list itself, so after this call the caller sees only
                // the creatives that are going to be saved.
                foreach (Creative creative in failedCreativeList)
                {
                    creativeList.Remove(creative);
                }


                // When every creative failed, or the list was empty, no save is started and only
                // the button is re-enabled.
                if (creativeList.Count > 0)
                {
                    // The busy state set here is released only in the async callback or in the
                    // catch below, so every path after it has to call ReleaseBusyState.
                    CreativeAdvanceWebModifyParameter.GoToBusyState(CommonResource.BusyStateOnWorking);

                    // Wrapped in a Func so that BeginInvoke can run the batch save off the calling
                    // thread.
                    Func<List<Creative>, OperationResult> updatefunc = CreativeBll.BatchUpdateCreative;
                    try
                    {
                        // The lambda is the completion callback. It runs when BatchUpdateCreative
                        // finishes, on the delegate's worker thread rather than the caller's.
                        updatefunc.BeginInvoke(creativeList, (ee) =>
                        {
                            try
                            {
                                // EndInvoke returns the OperationResult and rethrows any exception
                                // thrown inside BatchUpdateCreative, so that exception is handled
                                // by the catch below.
                                OperationResult result = updatefunc.EndInvoke(ee);
                                if (!result.IfOk)
                                {
                                    // A result with IfOk false shows its ErrorMessage, but it does
                                    // not restore the creatives' old values in memory.
                                    MessageBoxInDispatcher.Show(result.ErrorMessage);
                                }
                            }
                            catch (Exception endEx)
                            {
                                endEx.ExceptionCatch();
                            }
                            // Runs after both success and failure inside the callback, so the
                            // dialog's button and busy state are always restored once the save
                            // ends.
                            CreativeAdvanceWebModifyParameter.ButtonEnabled = true;
                            CreativeAdvanceWebModifyParameter.ReleaseBusyState();
                        }, null);
                    }
                    catch (Exception ex)
                    {
                        // Handles only a failure to start the async call. In that case the
                        // callback never runs, so the UI state is restored here.
                        ex.ExceptionCatch();
                        CreativeAdvanceWebModifyParameter.ButtonEnabled = true;
                        CreativeAdvanceWebModifyParameter.ReleaseBusyState();
                    }

                }
                else
                {
                    // Nothing to save, and no busy state was set, so only the button is
                    // re-enabled.
                    CreativeAdvanceWebModifyParameter.ButtonEnabled = true;
                }


            }

        }



        /// <summary>
        /// Returns the creatives whose link, in the selected mode, contains the parameter text
        /// directly after "?" or after a later "&". It returns an empty list when the remove option is off, the
        /// parameter is null or empty, or no link flag is set; the remove branch of the caller then
        /// edits nothing. In the combined mode a creative qualifies if either of its links does.
        /// </summary>
        List<Creative> besureHaveParameter(List<Creative> creativeList, AdvanceWebModifyViewModel modifyParameter)
        {
            // Each branch adds a creative at most once, because the else-if skips the second test
            // after a first match.
            List<Creative> needModifyCreatives = new List<Creative>();
            if (modifyParameter.IsURLChecked && !modifyParameter.IsShowURLChecked)
            {
                // A missing or empty parameter, or the remove option being off, leaves the list
                // empty.
                if (modifyParameter.IsRemoveParameterFromWebChecked && modifyParameter.RemoveParameterFromWeb!=null && modifyParameter.RemoveParameterFromWeb.Length > 0)
                {
                    foreach (Creative creative in creativeList)
                    {
                        // A link without "?" is skipped, so a parameter that only appears in the
                        // path never qualifies.
                        if (creative.URL.Contains("?"))
                        {
                            string removeString = modifyParameter.RemoveParameterFromWeb;

                            // The "&" match counts only if the first "?" comes before the first
                            // "&"+parameter. For example, in "a?x=1&k=2" the parameter "k"
                            // qualifies through "&k", the parameter "x" qualifies through "?x",
                            // and "z" does not qualify.
                            if (creative.URL.Contains("&" + removeString) && creative.URL.IndexOf("?") < creative.URL.IndexOf("&" + removeString))
                            {
                                needModifyCreatives.Add(creative);
                            }
                            else if (creative.URL.Contains("?" + removeString))
                            {
                                needModifyCreatives.Add(creative);
                            }
                        }
                    }
                }
            }
            else if (!modifyParameter.IsURLChecked && modifyParameter.IsShowURLChecked)
            {
                if (modifyParameter.IsRemoveParameterFromWebChecked && modifyParameter.RemoveParameterFromWeb != null && modifyParameter.RemoveParameterFromWeb.Length > 0)
                {
                    foreach (Creative creative in creativeList)
                    {
                        // Same test as the URL branch, applied to ShowURL.
                        if (creative.ShowURL.Contains("?"))
                        {
                            string removeString = modifyParameter.RemoveParameterFromWeb;

                            if (creative.ShowURL.Contains("&" + removeString) && creative.ShowURL.IndexOf("?") < creative.ShowURL.IndexOf("&" + removeString))
                            {
                                needModifyCreatives.Add(creative);
                            }
                            else if (creative.ShowURL.Contains("?" + removeString))
                            {
                                needModifyCreatives.Add(creative);
                            }
                        }
                    }
                }
            }
            else if (modifyParameter.IsURLChecked && modifyParameter.IsShowURLChecked)
            {
                if (modifyParameter.IsRemoveParameterFromWebChecked && modifyParameter.RemoveParameterFromWeb != null && modifyParameter.RemoveParameterFromWeb.Length > 0)
                {
                    foreach (Creative creative in creativeList)
                    {
                        // The outer test passes when either link has a "?".
                        if (creative.URL.Contains("?") || creative.ShowURL.Contains("?"))
                        {
                            string removeString = modifyParameter.RemoveParameterFromWeb;

                            // Because && binds tighter than ||, this reads as (URL has
                            // "&"+parameter after "?") OR (ShowURL has "&"+parameter after "?").
                            if (creative.URL.Contains("&" + removeString) && creative.URL.IndexOf("?") < creative.URL.IndexOf("&" + removeString) || creative.ShowURL.Contains("&" + removeString) && creative.ShowURL.IndexOf("?") < creative.ShowURL.IndexOf("&" + removeString))
                            {
                                needModifyCreatives.Add(creative);
                            }
                            else if (creative.URL.Contains("?" + removeString) || creative.ShowURL.Contains("?" + removeString))
                            {
                                needModifyCreatives.Add(creative);
                            }
                        }
                    }
                }
            }

            // The result keeps the input order of creativeList.
            return needModifyCreatives;
        }


        void CreativeReplaceComboBoxItemInit()
        {
            // Rebuilds the list on every call, so repeated dialog opens never grow it.
            CreativeReplaceComboBoxItem = new List<string>();
            if (CreativeReplaceComboBoxItem != null)
            {
                // Order matters: openCreativeWordReplaceParameter selects index 0, so
                // CreativeReplaceTitleComboBoxItemKeyword becomes the default choice of the seven.
                CreativeReplaceComboBoxItem.Add(CreativeResource.CreativeReplaceTitleComboBoxItemKeyword);
                CreativeReplaceComboBoxItem.Add(CreativeResource.CreativeReplaceTitleComboBoxItemRealKeyword);
                CreativeReplaceComboBoxItem.Add(CreativeResource.CreativeReplaceTitleComboBoxItemQueryKeyword);
                CreativeReplaceComboBoxItem.Add(CreativeResource.CreativeReplaceTitleComboBoxItemDesc1);
                CreativeReplaceComboBoxItem.Add(CreativeResource.CreativeReplaceTitleComboBoxItemDesc2);
                CreativeReplaceComboBoxItem.Add(CreativeResource.CreativeReplaceTitleComboBoxItemTitle);
                CreativeReplaceComboBoxItem.Add(CreativeResource.CreativeReplaceTitleComboBoxItemFixedString);
            }
        }

        void openCreativeWordReplaceParameter()
        {

            // The dialog opens only when SelectedCreativeList is non-null and non-empty. Otherwise
            // a message box asks the user to select records first.
            if (SelectedCreativeList != null && SelectedCreativeList.Count > 0)
            {
                CreativeReplaceComboBoxItemInit();
                // A new WordReplaceViewModel is created on each open, so no earlier input carries
                // over. checkQuery, Yes_Click and btnClickConfirmQuery all read this instance.
                CreativeWrodReplaceParameter = new WordReplaceViewModel();
                CreativeWrodReplaceParameter.ComboBoxItem = CreativeReplaceComboBoxItem;
                // Takes the first entry of the freshly built item list as the initial selection.
                CreativeWrodReplaceParameter.ComboBoxSelectedItem = CreativeReplaceComboBoxItem.ToArray()[0];
                CreativeWrodReplaceParameter.FixedReplaceString = CreativeResource.CreativeReplaceTitleTextBoxText;
                // IsMatchUpLower true starts the dialog in the case-sensitive branches of
                // GridPagerReplaceConfirm.
                CreativeWrodReplaceParameter.IsMatchUpLower = true;
                // Gives the dialog QueryMatchStringCommand, so it can run a match query before
                // confirming.
                CreativeWrodReplaceParameter.QueryMatchCommand = QueryMatchStringCommand;
                // Raising the Prism InteractionRequest passes the view model to whatever view
                // handles SendCreativeWordReplaceRequest.
                this.SendCreativeWordReplaceRequest.Raise(CreativeWrodReplaceParameter);
            }
            else
            {
                MessageBoxInDispatcher.Show("请选中要修改的记录,再进行替换操作.");
            }
        }


        /// <summary>
        /// A dry run of the match: it returns how many selected creatives GridPagerReplaceConfirm
        /// would return, without editing any of them.
        /// </summary>
        int checkQuery()
        {
            //替换的条目数量
            int replaceCount = 0;

            List<Creative> selectedCreativeList = new List<Creative>();

            if (null != SelectedCreativeList)
            {

                // Only creatives flagged IsSelected count, not every item in SelectedCreativeList.
                foreach (Creative selectedCreative in SelectedCreativeList.Where(c => c.IsSelected).Select(c => c).ToList())
                {
                    selectedCreativeList.Add(selectedCreative);
                }
            }

            // A null or empty result gives 0, which Yes_Click treats as "no match".
            List<Creative> modifyCreativeList = GridPagerReplaceConfirm(selectedCreativeList, CreativeWrodReplaceParameter);

            if (null != modifyCreativeList && modifyCreativeList.Count > 0)
            {
                replaceCount = modifyCreativeList.Count;
            }

            return replaceCount;
        }


        /// <summary>
        /// Validate has to pass before anything else. A failed validation returns with no message
        /// and leaves the button as it was.
        /// </summary>
        void Yes_Click()
        {
            if (CreativeWrodReplaceParameter.Validate())
            {
                // The button is disabled for the whole operation. Each path below that does not go
                // on to doCreativeWordReplace re-enables it.
                CreativeWrodReplaceParameter.ButtonEnabled = false;
                // The count shown in the confirmation comes from this query. doCreativeWordReplace
                // then runs the same query again to get the creatives it edits.
                int replaceCount = checkQuery();

                if (replaceCount > 0)
                {
                    // The format string has one placeholder, so the second replaceCount argument
                    // is ignored by string.Format.
                    var result = MessageBoxInDispatcher.Show(string.Format("确定要修改当前选中记录还是修改{0}条创意?", replaceCount, replaceCount), "提示", MessageBoxButton.YesNo);
                    if (result == MessageBoxResult.Yes)
                    {
                        // On Yes the button stays disabled here. This method does not re-enable it
                        // on that path.
                        doCreativeWordReplace();
                    }
                    else
                    {
                        // Declining re-enables the button so the user can change the input and try
                        // again.
                        CreativeWrodReplaceParameter.ButtonEnabled = true;
                        return;
                    }
                }
                else
                {
                    // No creative matched the entered text, so the user is asked to try another
                    // word and the button is re-enabled.
                    MessageBoxInDispatcher.Show("根据已经填写的字符无法查询出创意,请换个词查询.");
                    CreativeWrodReplaceParameter.ButtonEnabled = true;
                }
            }
        }

        /// <summary>
        /// Only forwards to btnClickConfirmQuery.
        /// </summary>
        void doCreativeWordReplace()
        {
            btnClickConfirmQuery();
        }


        /// <summary>
        /// Repeats the IsSelected filter and the match from checkQuery, then applies the
        /// replacement either to copies or to the matched creatives themselves.
        /// </summary>
        void btnClickConfirmQuery()
        {
            //左侧确认过滤
            List<Creative> selectedCreativeList = new List<Creative>();

            if (null != SelectedCreativeList)
            {

                // Uses the same IsSelected filter as checkQuery, so both calls see the same
                // creatives if the selection has not changed in between.
                foreach (Creative selectedCreative in SelectedCreativeList.Where(c => c.IsSelected).Select(c => c).ToList())
                {
                    selectedCreativeList.Add(selectedCreative);
                }
            }

            // With a null CreativeWrodReplaceParameter this returns an empty list, and neither
            // branch below runs.
            List<Creative> afterQueryCreativeList = GridPagerReplaceConfirm(selectedCreativeList, CreativeWrodReplaceParameter);

            //替换或者在副本后替换，从UI根据最新替换字符来替换

            if (null != CreativeWrodReplaceParameter && CreativeWrodReplaceParameter.IsReplaceAfterCopy)
            {
                // In copy mode the matched creatives are copied first by CopyAfterAndReturnList.
                // Only the returned copies receive the replacement.
                List<Creative> newCopyCreativeList = CopyAfterAndReturnList(afterQueryCreativeList);
                ModifyCreativeWordReplace(newCopyCreativeList, CreativeWrodReplaceParameter);
            }
            else
            {
                if (null != CreativeWrodReplaceParameter && !CreativeWrodReplaceParameter.IsReplaceAfterCopy)
                {
                    // Without copy mode the matched creatives themselves are edited.
                    ModifyCreativeWordReplace(afterQueryCreativeList, CreativeWrodReplaceParameter);
                }
            }
        }


        /// <summary>
        /// Sends the selected creatives to one of four matchers chosen by case sensitivity
        /// (IsMatchUpLower) and full or partial match (IsMatchFull).
        /// </summary>
        List<Creative> GridPagerReplaceConfirm(List<Creative> selectedCreativeList, WordReplaceViewModel replaceParameter)
        {
            List<Creative> afterQueryCreativeList = new List<Creative>();
            // A null parameter skips matching and returns an empty list rather than null.
            if (null != replaceParameter)
            {
                // The four conditions cover every combination of the two flags, so exactly one
                // matcher runs for a non-null parameter.
                if (replaceParameter.IsMatchUpLower && replaceParameter.IsMatchFull)
                {
                    #region 区分大小写，完全匹配

                    afterQueryCreativeList = CaseSensitiveFullMatch(selectedCreativeList, replaceParameter);

                    #endregion

                }
                else if (!replaceParameter.IsMatchUpLower && replaceParameter.IsMatchFull)
                {
                    #region 不区分大小写，完全匹配

                    afterQueryCreativeList = CaseInsensitiveFullMatch(selectedCreativeList, replaceParameter);

                    #endregion
                }
                else if (replaceParameter.IsMatchUpLower && !replaceParameter.IsMatchFull)
                {
                    #region 区分大小写，大致匹配

                    afterQueryCreativeList = CaseSensitivePartialMatch(selectedCreativeList, replaceParameter);

                    #endregion
                }
                else if (!replaceParameter.IsMatchUpLower && !replaceParameter.IsMatchFull)
                {
                    #region 不区分大小写，大致匹配

                    afterQueryCreativeList = CaseInsensitivePartialMatch(selectedCreativeList, replaceParameter);

                    #endregion
                }
            }

            // Returns whatever the chosen matcher produced. This is what checkQuery counts and
            // what btnClickConfirmQuery edits.
            return afterQueryCreativeList;
        }




    }
}
