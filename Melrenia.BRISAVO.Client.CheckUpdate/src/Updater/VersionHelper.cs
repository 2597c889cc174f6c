/*
 * Decides whether an installed version should be updated and whether it is allowed to be, and
 * builds the text shown to the user before an update. NeedUpdate and CanUpdate both rely on
 * CompareVer, which compares dotted numeric version strings and returns -1, 0 or 1. GetUpdateDesc
 * reads the latest version and its change notes from UpdateService.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using Melrenia.BRISAVO.Client.CheckUpdate.VerServer;

namespace Updater
{
    public class VersionHelper
    {
        /// <summary>
        /// 版本号判断：localVersion小于currentVersion返回true
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool NeedUpdate(string localVersion, string currentVersion)
        {
            bool result = false;
            // Only a strict -1 counts, so equal versions give false.
            if (CompareVer(localVersion, currentVersion) == -1)
            { result = true; }
            return result;
        }
        /// <summary>
        /// 版本号判断：localVersion大于等于lowestVersion 返回true
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool CanUpdate(string localVersion, string lowestVersion)
        {
            bool result = false;
            // Both 0 and 1 pass, so a local version equal to the lowest version is accepted.
            if (CompareVer(localVersion, lowestVersion) == 1 || CompareVer(localVersion, lowestVersion) == 0)
            { result = true; }
            return result;
        }
        /// <summary>
        /// 返回更新描述文本
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string GetUpdateDesc(bool isFatal, bool isUpdator)
        {
            string Description = "";

            Description += "当前版本：" + UpdateService.LatestVersion + "\n"; ;
            // The backup warning is added when isUpdator is false.
            if (!isUpdator)
            {
                Description += "\n本次更新包含了修改程序升级功能本身, 请进行必要的备份工作\n";
            }

            if (isFatal)
            {
                Description += "本次更新为重要更新。建议您及时更新，更新过程不会影响当前服务";
            }
            else
            {
                Description += "本次更新为一般更新。可稍后更新，更新过程不会影响当前服务";
            }

            Description += "\n更新内容\n------------------------------\n" + UpdateService.VersionDescription;
            return Description;
        }
        /// <summary>
        /// 版本号比较
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static int CompareVer(string ver1, string ver2)
        {
            // A null ver2 compares as equal, so NeedUpdate returns false and CanUpdate returns
            // true for it.
            if (ver2 == null)
            {
                return 0;
            }
            int result = 0;
            string[] vArray1 = ver1.Split(".".ToCharArray());
            string[] vArray2 = ver2.Split(".".ToCharArray());

            // Segments are compared left to right as integers and the first difference decides, so
            // "1.2.10" against "1.2.9" gives 1. int.Parse throws on a segment that is not a number
            // or is too large for an int.
            if (vArray1.Count() == vArray2.Count())
            {
                for (int i = 0; i < vArray1.Count(); i++)
                {
                    int v1 = int.Parse(vArray1[i]);
                    int v2 = int.Parse(vArray2[i]);
                    if (v1 < v2)
                    {
                        result = -1;
                        break;
                    }
                    else if (v1 > v2)
                    {
                        result = 1;
                        break;
                    }
                }
            }
            else
            {
                int count1 = vArray1.Count();
                int count2 = vArray2.Count();
                // Only the segments both strings share are compared here.
                int count = count1 > count2 ? count2 : count1;

                for (int i = 0; i < count; i++)
                {
                    int v1 = int.Parse(vArray1[i]);
                    int v2 = int.Parse(vArray2[i]);
                    if (v1 < v2)
                    {
                        result = -1;
                        return result;
                    }
                    else if (v1 > v2)
                    {
                        result = 1;
                        return result;
                    }
                }
                // When the shared segments are equal and ver1 has fewer segments, ver1 counts as
                // older, so "1.2" against "1.2.0" gives -1.
                if (count == count1)
                    return -1;


            }
            return result;
        }
    }
}
