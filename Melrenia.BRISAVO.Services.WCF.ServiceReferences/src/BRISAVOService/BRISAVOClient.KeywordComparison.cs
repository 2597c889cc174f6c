namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        private System.IAsyncResult OnBeginGetCompareKeywordClick(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.DateTime queryNowDate = ((System.DateTime)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordClick(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }

        private object[] OnEndGetCompareKeywordClick(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordClick(result);
            return new object[] {
                    retVal};
        }

        private void OnGetCompareKeywordClickCompleted(object state) {
            if ((this.GetCompareKeywordClickCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompareKeywordClickCompleted(this, new GetCompareKeywordClickCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompareKeywordClickAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            this.GetCompareKeywordClickAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        public void GetCompareKeywordClickAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordClickDelegate == null)) {
                this.onBeginGetCompareKeywordClickDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordClick);
            }
            if ((this.onEndGetCompareKeywordClickDelegate == null)) {
                this.onEndGetCompareKeywordClickDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordClick);
            }
            if ((this.onGetCompareKeywordClickCompletedDelegate == null)) {
                this.onGetCompareKeywordClickCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordClickCompleted);
            }
            base.InvokeAsync(this.onBeginGetCompareKeywordClickDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordClickDelegate, this.onGetCompareKeywordClickCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordImpression(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordImpression(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordImpression(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordImpression(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordImpression(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordImpression(result);
        }
        
        private System.IAsyncResult OnBeginGetCompareKeywordImpression(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.DateTime queryNowDate = ((System.DateTime)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordImpression(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        private object[] OnEndGetCompareKeywordImpression(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordImpression(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCompareKeywordImpressionCompleted(object state) {
            if ((this.GetCompareKeywordImpressionCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompareKeywordImpressionCompleted(this, new GetCompareKeywordImpressionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompareKeywordImpressionAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            this.GetCompareKeywordImpressionAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        public void GetCompareKeywordImpressionAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordImpressionDelegate == null)) {
                this.onBeginGetCompareKeywordImpressionDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordImpression);
            }
            if ((this.onEndGetCompareKeywordImpressionDelegate == null)) {
                this.onEndGetCompareKeywordImpressionDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordImpression);
            }
            if ((this.onGetCompareKeywordImpressionCompletedDelegate == null)) {
                this.onGetCompareKeywordImpressionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordImpressionCompleted);
            }
            base.InvokeAsync(this.onBeginGetCompareKeywordImpressionDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordImpressionDelegate, this.onGetCompareKeywordImpressionCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordAveRanking(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordAveRanking(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordAveRanking(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordAveRanking(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordAveRanking(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordAveRanking(result);
        }
        
        private System.IAsyncResult OnBeginGetCompareKeywordAveRanking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.DateTime queryNowDate = ((System.DateTime)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordAveRanking(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        private object[] OnEndGetCompareKeywordAveRanking(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordAveRanking(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCompareKeywordAveRankingCompleted(object state) {
            if ((this.GetCompareKeywordAveRankingCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompareKeywordAveRankingCompleted(this, new GetCompareKeywordAveRankingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompareKeywordAveRankingAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            this.GetCompareKeywordAveRankingAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        public void GetCompareKeywordAveRankingAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordAveRankingDelegate == null)) {
                this.onBeginGetCompareKeywordAveRankingDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordAveRanking);
            }
            if ((this.onEndGetCompareKeywordAveRankingDelegate == null)) {
                this.onEndGetCompareKeywordAveRankingDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordAveRanking);
            }
            if ((this.onGetCompareKeywordAveRankingCompletedDelegate == null)) {
                this.onGetCompareKeywordAveRankingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordAveRankingCompleted);
            }
            base.InvokeAsync(this.onBeginGetCompareKeywordAveRankingDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordAveRankingDelegate, this.onGetCompareKeywordAveRankingCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCPC(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordCPC(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordCPC(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordCPC(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCPC(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordCPC(result);
        }
        
        private System.IAsyncResult OnBeginGetCompareKeywordCPC(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.DateTime queryNowDate = ((System.DateTime)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordCPC(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        private object[] OnEndGetCompareKeywordCPC(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordCPC(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCompareKeywordCPCCompleted(object state) {
            if ((this.GetCompareKeywordCPCCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompareKeywordCPCCompleted(this, new GetCompareKeywordCPCCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompareKeywordCPCAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            this.GetCompareKeywordCPCAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        public void GetCompareKeywordCPCAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordCPCDelegate == null)) {
                this.onBeginGetCompareKeywordCPCDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordCPC);
            }
            if ((this.onEndGetCompareKeywordCPCDelegate == null)) {
                this.onEndGetCompareKeywordCPCDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordCPC);
            }
            if ((this.onGetCompareKeywordCPCCompletedDelegate == null)) {
                this.onGetCompareKeywordCPCCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordCPCCompleted);
            }
            base.InvokeAsync(this.onBeginGetCompareKeywordCPCDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordCPCDelegate, this.onGetCompareKeywordCPCCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordCTR(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordCTR(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordCTR(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordCTR(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordCTR(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordCTR(result);
        }
        
        private System.IAsyncResult OnBeginGetCompareKeywordCTR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.DateTime queryNowDate = ((System.DateTime)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordCTR(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        private object[] OnEndGetCompareKeywordCTR(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordCTR(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCompareKeywordCTRCompleted(object state) {
            if ((this.GetCompareKeywordCTRCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompareKeywordCTRCompleted(this, new GetCompareKeywordCTRCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompareKeywordCTRAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            this.GetCompareKeywordCTRAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        public void GetCompareKeywordCTRAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordCTRDelegate == null)) {
                this.onBeginGetCompareKeywordCTRDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordCTR);
            }
            if ((this.onEndGetCompareKeywordCTRDelegate == null)) {
                this.onEndGetCompareKeywordCTRDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordCTR);
            }
            if ((this.onGetCompareKeywordCTRCompletedDelegate == null)) {
                this.onGetCompareKeywordCTRCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordCTRCompleted);
            }
            base.InvokeAsync(this.onBeginGetCompareKeywordCTRDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordCTRDelegate, this.onGetCompareKeywordCTRCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<DashBoardDetailEntity> GetCompareKeywordScore(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            return base.Channel.GetCompareKeywordScore(accountId, scheduleDate, queryNowDate, topNum);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCompareKeywordScore(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCompareKeywordScore(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardDetailEntity> EndGetCompareKeywordScore(System.IAsyncResult result) {
            return base.Channel.EndGetCompareKeywordScore(result);
        }
        
        private System.IAsyncResult OnBeginGetCompareKeywordScore(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            System.DateTime scheduleDate = ((System.DateTime)(inValues[1]));
            System.DateTime queryNowDate = ((System.DateTime)(inValues[2]));
            int topNum = ((int)(inValues[3]));
            return this.BeginGetCompareKeywordScore(accountId, scheduleDate, queryNowDate, topNum, callback, asyncState);
        }
        
        private object[] OnEndGetCompareKeywordScore(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardDetailEntity> retVal = this.EndGetCompareKeywordScore(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCompareKeywordScoreCompleted(object state) {
            if ((this.GetCompareKeywordScoreCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCompareKeywordScoreCompleted(this, new GetCompareKeywordScoreCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCompareKeywordScoreAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum) {
            this.GetCompareKeywordScoreAsync(accountId, scheduleDate, queryNowDate, topNum, null);
        }
        
        public void GetCompareKeywordScoreAsync(long accountId, System.DateTime scheduleDate, System.DateTime queryNowDate, int topNum, object userState) {
            if ((this.onBeginGetCompareKeywordScoreDelegate == null)) {
                this.onBeginGetCompareKeywordScoreDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetCompareKeywordScore);
            }
            if ((this.onEndGetCompareKeywordScoreDelegate == null)) {
                this.onEndGetCompareKeywordScoreDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetCompareKeywordScore);
            }
            if ((this.onGetCompareKeywordScoreCompletedDelegate == null)) {
                this.onGetCompareKeywordScoreCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCompareKeywordScoreCompleted);
            }
            base.InvokeAsync(this.onBeginGetCompareKeywordScoreDelegate, new object[] {
                        accountId,
                        scheduleDate,
                        queryNowDate,
                        topNum}, this.onEndGetCompareKeywordScoreDelegate, this.onGetCompareKeywordScoreCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<KeywordQualityEntity> GetQualityCompareByAccountId(long accountId) {
            return base.Channel.GetQualityCompareByAccountId(accountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQualityCompareByAccountId(long accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetQualityCompareByAccountId(accountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<KeywordQualityEntity> EndGetQualityCompareByAccountId(System.IAsyncResult result) {
            return base.Channel.EndGetQualityCompareByAccountId(result);
        }
        
        private System.IAsyncResult OnBeginGetQualityCompareByAccountId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            return this.BeginGetQualityCompareByAccountId(accountId, callback, asyncState);
        }
        
        private object[] OnEndGetQualityCompareByAccountId(System.IAsyncResult result) {
            System.Collections.Generic.List<KeywordQualityEntity> retVal = this.EndGetQualityCompareByAccountId(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetQualityCompareByAccountIdCompleted(object state) {
            if ((this.GetQualityCompareByAccountIdCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQualityCompareByAccountIdCompleted(this, new GetQualityCompareByAccountIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQualityCompareByAccountIdAsync(long accountId) {
            this.GetQualityCompareByAccountIdAsync(accountId, null);
        }
        
        public void GetQualityCompareByAccountIdAsync(long accountId, object userState) {
            if ((this.onBeginGetQualityCompareByAccountIdDelegate == null)) {
                this.onBeginGetQualityCompareByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetQualityCompareByAccountId);
            }
            if ((this.onEndGetQualityCompareByAccountIdDelegate == null)) {
                this.onEndGetQualityCompareByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetQualityCompareByAccountId);
            }
            if ((this.onGetQualityCompareByAccountIdCompletedDelegate == null)) {
                this.onGetQualityCompareByAccountIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQualityCompareByAccountIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetQualityCompareByAccountIdDelegate, new object[] {
                        accountId}, this.onEndGetQualityCompareByAccountIdDelegate, this.onGetQualityCompareByAccountIdCompletedDelegate, userState);
        }
        
        public bool AddAccountCheckResults(AccountCheckResults insertModel) {
            return base.Channel.AddAccountCheckResults(insertModel);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAccountCheckResults(AccountCheckResults insertModel, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAccountCheckResults(insertModel, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddAccountCheckResults(System.IAsyncResult result) {
            return base.Channel.EndAddAccountCheckResults(result);
        }
        
        private System.IAsyncResult OnBeginAddAccountCheckResults(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AccountCheckResults insertModel = ((AccountCheckResults)(inValues[0]));
            return this.BeginAddAccountCheckResults(insertModel, callback, asyncState);
        }
        
        private object[] OnEndAddAccountCheckResults(System.IAsyncResult result) {
            bool retVal = this.EndAddAccountCheckResults(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddAccountCheckResultsCompleted(object state) {
            if ((this.AddAccountCheckResultsCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAccountCheckResultsCompleted(this, new AddAccountCheckResultsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddAccountCheckResultsAsync(AccountCheckResults insertModel) {
            this.AddAccountCheckResultsAsync(insertModel, null);
        }
        
        public void AddAccountCheckResultsAsync(AccountCheckResults insertModel, object userState) {
            if ((this.onBeginAddAccountCheckResultsDelegate == null)) {
                this.onBeginAddAccountCheckResultsDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginAddAccountCheckResults);
            }
            if ((this.onEndAddAccountCheckResultsDelegate == null)) {
                this.onEndAddAccountCheckResultsDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndAddAccountCheckResults);
            }
            if ((this.onAddAccountCheckResultsCompletedDelegate == null)) {
                this.onAddAccountCheckResultsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAccountCheckResultsCompleted);
            }
            base.InvokeAsync(this.onBeginAddAccountCheckResultsDelegate, new object[] {
                        insertModel}, this.onEndAddAccountCheckResultsDelegate, this.onAddAccountCheckResultsCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.List<DashBoardPermissionEntity> GetOrderPermissionByAccountId(long accountId) {
            return base.Channel.GetOrderPermissionByAccountId(accountId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOrderPermissionByAccountId(long accountId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOrderPermissionByAccountId(accountId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<DashBoardPermissionEntity> EndGetOrderPermissionByAccountId(System.IAsyncResult result) {
            return base.Channel.EndGetOrderPermissionByAccountId(result);
        }
        
        private System.IAsyncResult OnBeginGetOrderPermissionByAccountId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long accountId = ((long)(inValues[0]));
            return this.BeginGetOrderPermissionByAccountId(accountId, callback, asyncState);
        }
        
        private object[] OnEndGetOrderPermissionByAccountId(System.IAsyncResult result) {
            System.Collections.Generic.List<DashBoardPermissionEntity> retVal = this.EndGetOrderPermissionByAccountId(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOrderPermissionByAccountIdCompleted(object state) {
            if ((this.GetOrderPermissionByAccountIdCompleted != null)) {
                System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IESEMT>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOrderPermissionByAccountIdCompleted(this, new GetOrderPermissionByAccountIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOrderPermissionByAccountIdAsync(long accountId) {
            this.GetOrderPermissionByAccountIdAsync(accountId, null);
        }
        
        public void GetOrderPermissionByAccountIdAsync(long accountId, object userState) {
            if ((this.onBeginGetOrderPermissionByAccountIdDelegate == null)) {
                this.onBeginGetOrderPermissionByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.BeginOperationDelegate(this.OnBeginGetOrderPermissionByAccountId);
            }
            if ((this.onEndGetOrderPermissionByAccountIdDelegate == null)) {
                this.onEndGetOrderPermissionByAccountIdDelegate = new System.ServiceModel.ClientBase<IESEMT>.EndOperationDelegate(this.OnEndGetOrderPermissionByAccountId);
            }
            if ((this.onGetOrderPermissionByAccountIdCompletedDelegate == null)) {
                this.onGetOrderPermissionByAccountIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOrderPermissionByAccountIdCompleted);
            }
            base.InvokeAsync(this.onBeginGetOrderPermissionByAccountIdDelegate, new object[] {
                        accountId}, this.onEndGetOrderPermissionByAccountIdDelegate, this.onGetOrderPermissionByAccountIdCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<string, int> GetMonitorComputerCountByPermission(long accountId, System.DateTime startDate) {
            return base.Channel.GetMonitorComputerCountByPermission(accountId, startDate);
        }
    }
}
