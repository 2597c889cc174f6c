namespace BRISAVO.Tests.AccountPage
{
    using System;
    using System.Linq;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AccountVM;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.AdGroupVM;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.NavigatTree;
    using Melrenia.BRISAVO.Client.WPF.Common.Controls;
    using Melrenia.BRISAVO.Client.WPF.Common.Events;
    using Melrenia.BRISAVO.Client.WPF.Common.Interface;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.ServiceLocation;
    using Xunit;

    /// <summary>
    /// The account page's jobs that run without WPF: a node the tree publishes fills the campaign
    /// and ad group pages and the account line, and the search bar's command publishes the search.
    /// </summary>
    [Collection("Common")]
    public class AccountTreeJobTests
    {
        private readonly EventAggregator eventAggregator = new EventAggregator();

        public AccountTreeJobTests()
        {
            var locator = new Locator(eventAggregator);
            ServiceLocator.SetLocatorProvider(() => locator);
        }

        [Fact]
        public void APublishedAccountNodeListsItsCampaignsAndTheirAdGroups()
        {
            var campaignPage = new CampaignPageViewModel();
            var adGroupPage = new AdGroupPageViewModel();
            var accountNode = new AccountNode(eventAggregator).CreateNode(new Account { AccountName = "a" }, NodeType.Account, null);
            var kept = LoadedChild(accountNode, new Campaign { CampaignName = "kept" });
            LoadedChild(accountNode, new Campaign { CampaignName = "deleted", OperationStatus = NodeEntityState.Delete });
            LoadedChild(kept, new AdGroup { AdGroupName = "group" });
            accountNode.IsLoaded = true;

            accountNode.PublishCommand.Execute(accountNode);

            Assert.Equal(new[] { "kept" }, campaignPage.CampaignListViewModel.CampaignList.Select(c => c.CampaignName));
            Assert.Equal("group", Assert.Single(adGroupPage.AdGroupListViewModel.AdGroupList).AdGroupName);
        }

        [Fact]
        public void APublishedAdGroupNodeShowsItsAccountOnTheAccountLine()
        {
            var accountLine = new AccountStatisticInfoViewModel();
            var accountNode = new AccountNode(eventAggregator).CreateNode(new Account { AccountName = "a", Balance = 12.5, DailyBudget = 300 }, NodeType.Account, null);
            var adGroupNode = LoadedChild(LoadedChild(accountNode, new Campaign { CampaignName = "plan" }), new AdGroup { AdGroupName = "group" });

            adGroupNode.PublishCommand.Execute(adGroupNode);
            accountLine.OnNavigatedTo(null);

            Assert.Equal(300, accountLine.DailyBudget);
            Assert.Equal(12.5.ToString(), accountLine.Balance);
        }

        [Fact]
        public void TheSearchCommandPublishesTheTextForTheOpenTabsEntityType()
        {
            SearchObject published = null;
            eventAggregator.GetEvent<SearchBarEvent>().Subscribe(s => published = s);
            SearchBarCViewModel.Instance.EntityType = EntityTypeEnum.Keyword;
            SearchBarCViewModel.Instance.KeyWord = "鲜花";

            SearchBarCViewModel.Instance.SearchCommand.Execute(null);

            Assert.Equal(EntityTypeEnum.Keyword, published.EntityType);
            Assert.Equal("鲜花", published.SearchText);
        }

        [Fact]
        public void ChoosingAnotherCampaignInTheBatchKeywordInputSelectsThatCampaignsAdGroup()
        {
            var accountNode = new AccountNode(eventAggregator).CreateNode(new Account { AccountName = "a" }, NodeType.Account, null);
            var groupA = LoadedChild(LoadedChild(accountNode, new Campaign { CampaignName = "A" }), new AdGroup { AdGroupName = "a1" });
            var planB = LoadedChild(accountNode, new Campaign { CampaignName = "B" });
            var groupB = LoadedChild(planB, new AdGroup { AdGroupName = "b1" });
            var batch = new BatchOperationKeywordViewModel();
            batch.AccordingNode = groupA;
            Assert.Same(groupA, batch.BatchInputContentViewModel.SelectedAdgroupNode);

            batch.BatchInputContentViewModel.SelectedCampaignNode = planB;

            Assert.Same(groupB, batch.BatchInputContentViewModel.SelectedAdgroupNode);
        }

        private static NodeBase LoadedChild(NodeBase parent, EntityParent entity)
        {
            var child = parent.CreateNode(entity, entity is Campaign ? NodeType.Campaign : NodeType.AdGroup, parent);
            child.IsLoaded = true;
            return child;
        }

        private sealed class Locator : IServiceLocator
        {
            private readonly IEventAggregator eventAggregator;

            public Locator(IEventAggregator eventAggregator)
            {
                this.eventAggregator = eventAggregator;
            }

            public TService GetInstance<TService>()
            {
                return (TService)GetInstance(typeof(TService));
            }

            public object GetInstance(Type serviceType)
            {
                return GetInstance(serviceType, null);
            }

            public object GetInstance(Type serviceType, string key)
            {
                return serviceType == typeof(IEventAggregator) ? eventAggregator : null;
            }

            public object GetService(Type serviceType)
            {
                return GetInstance(serviceType);
            }
        }
    }
}
