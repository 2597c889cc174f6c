#pragma warning disable 1591

namespace Melrenia.BRISAVO.Client.WPF.Monitor.Views {
    /// <summary>
    /// MonitorCodeManagerView
    /// </summary>
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    [System.ComponentModel.Composition.Export()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class MonitorCodeManagerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        internal System.Windows.Controls.Button btnBack;
        
        internal System.Windows.Controls.Button btnAddWebAddress;
        
        internal System.Windows.Controls.Button btnDorraLiaExplain;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// MonitorCodeManagerView
        /// </summary>
        public MonitorCodeManagerView() {
            this.InitializeComponent();
        }
        
        [System.ComponentModel.Composition.Import()]
        public Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels.MonitorCodeManagerViewModel ViewModel {
            set {
                this.DataContext = value;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Melrenia.BRISAVO.Client.WPF.Monitor;component/views/monitorcodemanagerview.xaml", System.UriKind.Relative);
            global::System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.btnBack = ((System.Windows.Controls.Button)(target));
            return;
            case 2:
            this.btnAddWebAddress = ((System.Windows.Controls.Button)(target));
            return;
            case 3:
            this.btnDorraLiaExplain = ((System.Windows.Controls.Button)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
