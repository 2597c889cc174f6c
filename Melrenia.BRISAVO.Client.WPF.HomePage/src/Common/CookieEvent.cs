/*
 * Prism aggregator event whose subscribers receive a FengChaoLoginCookie payload when it is
 * published.
 */
using Melrenia.BRISAVO.FengChaoCapturer;
using Microsoft.Practices.Prism.Events;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.HomePage.Common
{
    public class CookieEvent : CompositePresentationEvent<FengChaoLoginCookie>
    {

    }
}
