/*
 * Validates an optional pair of leading IP address numbers typed as text. Each property setter
 * trims the input, raises a change notification and revalidates, so the errors held by
 * DataErrorInfoBase follow every edit. Clear empties both fields through those same setters.
 */
using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Commands;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM
{
        /// <summary>
        /// NonShared makes MEF build a fresh instance for each import, so every view gets its own
        /// field values and its own error set.
        /// </summary>
        [Export]
        [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class SeniorIPExcluedSetUCViewModel:DataErrorInfoBase
    {
            public SeniorIPExcluedSetUCViewModel()
            {
                ClearCommand = new DelegateCommand(Clear);
            }

            private string _ip1;
            public string IP1
            {
                get { return _ip1; }
                // Trim runs before the value is stored, so " 12 " is kept as "12" and the number
                // checks in ValidateData see the trimmed text; IP2 behaves the same way.
                set { _ip1 = value.Trim(); RaisePropertyChanged("IP1"); ValidateData(); }
            }
            private string _ip2;
            public string IP2
            {
                get { return _ip2; }
                set { _ip2 = value.Trim(); RaisePropertyChanged("IP2"); ValidateData(); }
            }

            private DelegateCommand clearCommand;

            public DelegateCommand ClearCommand
            {
                get { return clearCommand; }
                set { clearCommand = value; RaisePropertyChanged("ClearCommand"); }
            }

            public void Clear()
            {
                // Each assignment revalidates. After IP1 is emptied while IP2 still has text, IP1
                // is briefly flagged as empty. Emptying IP2 then clears every error, because two
                // empty fields are accepted.
                IP1 = "";
                IP2 = "";
            }

            /// <summary>
            /// Two empty fields are valid and produce no errors. Once either field has text, both
            /// must be present, both must be integers from 0 to 255, and they must not both be "0".
            /// ClearError runs first, so only the current values are reported.
            /// </summary>
            public bool ValidateData()
            {
                ClearError();
                bool result = true;
                if ((!string.IsNullOrEmpty(IP1)) || (!string.IsNullOrEmpty(IP2)))
                {
                    if (string.IsNullOrEmpty(IP1))
                    {
                        AddError("IP1", "IP地址不能为空！");
                        result = false;
                    }
                    if (string.IsNullOrEmpty(IP2))
                    {
                        AddError("IP2", "IP地址不能为空！");
                        result = false;
                    }
                    int p1 = 0;
                    int p2 = 0;

                    if ((!string.IsNullOrEmpty(IP1)) && !int.TryParse(IP1, out p1))
                    {
                        AddError("IP1", "IP地址只能为数字！");
                        result = false;
                    }
                    if ((!string.IsNullOrEmpty(IP2)) && !int.TryParse(IP2, out p2))
                    {
                        AddError("IP2", "IP地址只能为数字！");
                        result = false;
                    }
                   
 
                    // This early return skips the range checks whenever a field is empty or not
                    // numeric, so int.Parse below only sees text that TryParse has already
                    // accepted. For example, IP1 "10" with IP2 "" stops here with a single error
                    // on IP2.
                    if (!result)
                    {
                        return result;
                    }

                    if (!string.IsNullOrEmpty(IP1))
                    {
                        // Signed text passes TryParse, so "-1" reaches this check and gets the
                        // range error rather than the numeric one; "256" fails here as well.
                        if ((int.Parse(IP1) < 0) || (int.Parse(IP1) > 255))
                        {
                            AddError("IP1", "IP地址在0-255之间！");
                            result = false;
                        }
                    }
                    if (!string.IsNullOrEmpty(IP2))
                    {
                        if ((int.Parse(IP2) < 0) || (int.Parse(IP2) > 255))
                        {
                            AddError("IP2", "IP地址在0-255之间！");
                            result = false;
                        }
                    }
                    // The comparison is on the trimmed strings. The pair "0","0" is rejected, with
                    // the error attached to IP2, while "0","1" passes.
                    if (IP1 == "0" && IP2 == "0")
                    {
                        AddError("IP2", "IP地址前两位不能同时为0！");
                        result = false;
                    }
                }
                return result;
            }
    }
}
