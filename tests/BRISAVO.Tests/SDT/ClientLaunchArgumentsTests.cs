namespace BRISAVO.Tests.SDT
{
    using System;
    using System.Collections.Generic;
    using BRISAVO.Tests.AutoUpdater;
    using Melrenia.BRISAVO.Client.SDT;
    using MelreNia.BRISAVO.Client.Login.Common;
    using Xunit;

    /// <summary>
    /// The SDT starts the client with the signed-in user on one command line
    /// (ClientLaunchArguments.Join); the client reads the values by their position.
    /// </summary>
    [Collection("Common")]
    public class ClientLaunchArgumentsTests
    {
        [Fact]
        public void AnEmptyRoleAndTokenKeepEveryValueInItsPlace()
        {
            ClientUserInfo.Sem_Id = "1024";
            ClientUserInfo.UserID = Guid.NewGuid();
            ClientUserInfo.UserName = "张 三";
            ClientUserInfo.RoleID = "";
            ClientUserInfo.TokenID = null;
            ClientUserInfo.DorraliaName = "";
            ClientUserInfo.Company_id = "";
            ClientUserInfo.Vanity_name = "小 张";
            ClientUserInfo.CurrentUser = new LoginUserInfoList("张 三", "pass \"word\"", true, false, null);

            List<string> args = StageTwoArgumentsTests.SplitAsWindows(ClientLaunchArguments.Join(JingSuanModuleEnum.Keyword, "鲜花 快递"));

            Assert.Equal(new[]
            {
                "1024", ClientUserInfo.UserID.ToString(), "张 三", "", "", "pass \"word\"", "True", "False", "暂时无法取到",
                "True", "", "小 张", "SDTToJSQuickTick", "SDTToJSQuickTickEnum:Keyword", "SDTToJSQuickTickId:鲜花 快递",
            }, args);
        }
    }
}
