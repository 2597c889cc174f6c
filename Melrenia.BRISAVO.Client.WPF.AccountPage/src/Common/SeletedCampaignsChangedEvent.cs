/*
 * A Prism aggregator event whose payload is a NodeBase.
 */
using Microsoft.Practices.Prism.Events;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    public class SeletedCampaignsChangedEvent : CompositePresentationEvent<NodeBase> { }
}
