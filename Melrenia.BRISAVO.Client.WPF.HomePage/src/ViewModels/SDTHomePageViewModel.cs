/*
 * Supplies version label texts for the home page. Because the MEF export is NonShared, every
 * import gets a new instance.
 */
using System;
using System.ComponentModel.Composition;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.ViewModels
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SDTHomePageViewModel
    {
        public string Version
        {
            get { return "版本号:" + VersionInfo.Version; }
        }

        public string VersionDesc
        {
            // Builds on Version, so the result carries both prefixes in a row.
            get { return "版本描述:" + Version; }
        }
    }
}
