namespace ConstellationWP71.ProxyService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MainServiceSoapClient : System.ServiceModel.ClientBase<ConstellationWP71.ProxyService.MainServiceSoap>, ConstellationWP71.ProxyService.MainServiceSoap {
        
        private BeginOperationDelegate onBeginGetDetailsOfMonthModelDelegate;
        
        private EndOperationDelegate onEndGetDetailsOfMonthModelDelegate;
        
        private System.Threading.SendOrPostCallback onGetDetailsOfMonthModelCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterDelegate;
        
        private EndOperationDelegate onEndRegisterDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterCompletedDelegate;
        
        private BeginOperationDelegate onBeginUnRegisterDelegate;
        
        private EndOperationDelegate onEndUnRegisterDelegate;
        
        private System.Threading.SendOrPostCallback onUnRegisterCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNewInformationDelegate;
        
        private EndOperationDelegate onEndGetNewInformationDelegate;
        
        private System.Threading.SendOrPostCallback onGetNewInformationCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNewsDelegate;
        
        private EndOperationDelegate onEndGetNewsDelegate;
        
        private System.Threading.SendOrPostCallback onGetNewsCompletedDelegate;
        
        private BeginOperationDelegate onBeginPostMessageDelegate;
        
        private EndOperationDelegate onEndPostMessageDelegate;
        
        private System.Threading.SendOrPostCallback onPostMessageCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public MainServiceSoapClient() : 
                base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://service.example/MainService.asmx")) {
        }
        
        public MainServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetDetailsOfMonthModelCompletedEventArgs> GetDetailsOfMonthModelCompleted;
        
        public event System.EventHandler<RegisterCompletedEventArgs> RegisterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnRegisterCompleted;
        
        public event System.EventHandler<GetNewInformationCompletedEventArgs> GetNewInformationCompleted;
        
        public event System.EventHandler<GetNewsCompletedEventArgs> GetNewsCompleted;
        
        public event System.EventHandler<PostMessageCompletedEventArgs> PostMessageCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConstellationWP71.ProxyService.MainServiceSoap.BeginGetDetailsOfMonthModel(ConstellationWP71.ProxyService.GetDetailsOfMonthModelRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDetailsOfMonthModel(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDetailsOfMonthModel(ConstellationWP71.ProxyService.ParaDetailsOfMonth para, System.AsyncCallback callback, object asyncState) {
            ConstellationWP71.ProxyService.GetDetailsOfMonthModelRequest inValue = new ConstellationWP71.ProxyService.GetDetailsOfMonthModelRequest();
            inValue.Body = new ConstellationWP71.ProxyService.GetDetailsOfMonthModelRequestBody();
            inValue.Body.para = para;
            return ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).BeginGetDetailsOfMonthModel(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConstellationWP71.ProxyService.GetDetailsOfMonthModelResponse ConstellationWP71.ProxyService.MainServiceSoap.EndGetDetailsOfMonthModel(System.IAsyncResult result) {
            return base.Channel.EndGetDetailsOfMonthModel(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ConstellationWP71.ProxyService.DetailsOfMonthModel EndGetDetailsOfMonthModel(System.IAsyncResult result) {
            ConstellationWP71.ProxyService.GetDetailsOfMonthModelResponse retVal = ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).EndGetDetailsOfMonthModel(result);
            return retVal.Body.GetDetailsOfMonthModelResult;
        }
        
        private System.IAsyncResult OnBeginGetDetailsOfMonthModel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ConstellationWP71.ProxyService.ParaDetailsOfMonth para = ((ConstellationWP71.ProxyService.ParaDetailsOfMonth)(inValues[0]));
            return this.BeginGetDetailsOfMonthModel(para, callback, asyncState);
        }
        
        private object[] OnEndGetDetailsOfMonthModel(System.IAsyncResult result) {
            ConstellationWP71.ProxyService.DetailsOfMonthModel retVal = this.EndGetDetailsOfMonthModel(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDetailsOfMonthModelCompleted(object state) {
            if ((this.GetDetailsOfMonthModelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDetailsOfMonthModelCompleted(this, new GetDetailsOfMonthModelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDetailsOfMonthModelAsync(ConstellationWP71.ProxyService.ParaDetailsOfMonth para) {
            this.GetDetailsOfMonthModelAsync(para, null);
        }
        
        public void GetDetailsOfMonthModelAsync(ConstellationWP71.ProxyService.ParaDetailsOfMonth para, object userState) {
            if ((this.onBeginGetDetailsOfMonthModelDelegate == null)) {
                this.onBeginGetDetailsOfMonthModelDelegate = new BeginOperationDelegate(this.OnBeginGetDetailsOfMonthModel);
            }
            if ((this.onEndGetDetailsOfMonthModelDelegate == null)) {
                this.onEndGetDetailsOfMonthModelDelegate = new EndOperationDelegate(this.OnEndGetDetailsOfMonthModel);
            }
            if ((this.onGetDetailsOfMonthModelCompletedDelegate == null)) {
                this.onGetDetailsOfMonthModelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDetailsOfMonthModelCompleted);
            }
            base.InvokeAsync(this.onBeginGetDetailsOfMonthModelDelegate, new object[] {
                        para}, this.onEndGetDetailsOfMonthModelDelegate, this.onGetDetailsOfMonthModelCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConstellationWP71.ProxyService.MainServiceSoap.BeginRegister(ConstellationWP71.ProxyService.RegisterRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegister(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginRegister(string deviceKey, string uri, System.AsyncCallback callback, object asyncState) {
            ConstellationWP71.ProxyService.RegisterRequest inValue = new ConstellationWP71.ProxyService.RegisterRequest();
            inValue.Body = new ConstellationWP71.ProxyService.RegisterRequestBody();
            inValue.Body.deviceKey = deviceKey;
            inValue.Body.uri = uri;
            return ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).BeginRegister(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConstellationWP71.ProxyService.RegisterResponse ConstellationWP71.ProxyService.MainServiceSoap.EndRegister(System.IAsyncResult result) {
            return base.Channel.EndRegister(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndRegister(System.IAsyncResult result) {
            ConstellationWP71.ProxyService.RegisterResponse retVal = ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).EndRegister(result);
            return retVal.Body.RegisterResult;
        }
        
        private System.IAsyncResult OnBeginRegister(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceKey = ((string)(inValues[0]));
            string uri = ((string)(inValues[1]));
            return this.BeginRegister(deviceKey, uri, callback, asyncState);
        }
        
        private object[] OnEndRegister(System.IAsyncResult result) {
            bool retVal = this.EndRegister(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterCompleted(object state) {
            if ((this.RegisterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterCompleted(this, new RegisterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterAsync(string deviceKey, string uri) {
            this.RegisterAsync(deviceKey, uri, null);
        }
        
        public void RegisterAsync(string deviceKey, string uri, object userState) {
            if ((this.onBeginRegisterDelegate == null)) {
                this.onBeginRegisterDelegate = new BeginOperationDelegate(this.OnBeginRegister);
            }
            if ((this.onEndRegisterDelegate == null)) {
                this.onEndRegisterDelegate = new EndOperationDelegate(this.OnEndRegister);
            }
            if ((this.onRegisterCompletedDelegate == null)) {
                this.onRegisterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterDelegate, new object[] {
                        deviceKey,
                        uri}, this.onEndRegisterDelegate, this.onRegisterCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConstellationWP71.ProxyService.MainServiceSoap.BeginUnRegister(ConstellationWP71.ProxyService.UnRegisterRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnRegister(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUnRegister(string deviceKey, System.AsyncCallback callback, object asyncState) {
            ConstellationWP71.ProxyService.UnRegisterRequest inValue = new ConstellationWP71.ProxyService.UnRegisterRequest();
            inValue.Body = new ConstellationWP71.ProxyService.UnRegisterRequestBody();
            inValue.Body.deviceKey = deviceKey;
            return ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).BeginUnRegister(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConstellationWP71.ProxyService.UnRegisterResponse ConstellationWP71.ProxyService.MainServiceSoap.EndUnRegister(System.IAsyncResult result) {
            return base.Channel.EndUnRegister(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndUnRegister(System.IAsyncResult result) {
            ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).EndUnRegister(result);
        }
        
        private System.IAsyncResult OnBeginUnRegister(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string deviceKey = ((string)(inValues[0]));
            return this.BeginUnRegister(deviceKey, callback, asyncState);
        }
        
        private object[] OnEndUnRegister(System.IAsyncResult result) {
            this.EndUnRegister(result);
            return null;
        }
        
        private void OnUnRegisterCompleted(object state) {
            if ((this.UnRegisterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UnRegisterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnRegisterAsync(string deviceKey) {
            this.UnRegisterAsync(deviceKey, null);
        }
        
        public void UnRegisterAsync(string deviceKey, object userState) {
            if ((this.onBeginUnRegisterDelegate == null)) {
                this.onBeginUnRegisterDelegate = new BeginOperationDelegate(this.OnBeginUnRegister);
            }
            if ((this.onEndUnRegisterDelegate == null)) {
                this.onEndUnRegisterDelegate = new EndOperationDelegate(this.OnEndUnRegister);
            }
            if ((this.onUnRegisterCompletedDelegate == null)) {
                this.onUnRegisterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnRegisterCompleted);
            }
            base.InvokeAsync(this.onBeginUnRegisterDelegate, new object[] {
                        deviceKey}, this.onEndUnRegisterDelegate, this.onUnRegisterCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConstellationWP71.ProxyService.MainServiceSoap.BeginGetNewInformation(ConstellationWP71.ProxyService.GetNewInformationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNewInformation(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetNewInformation(int count, bool withContent, System.AsyncCallback callback, object asyncState) {
            ConstellationWP71.ProxyService.GetNewInformationRequest inValue = new ConstellationWP71.ProxyService.GetNewInformationRequest();
            inValue.Body = new ConstellationWP71.ProxyService.GetNewInformationRequestBody();
            inValue.Body.count = count;
            inValue.Body.withContent = withContent;
            return ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).BeginGetNewInformation(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConstellationWP71.ProxyService.GetNewInformationResponse ConstellationWP71.ProxyService.MainServiceSoap.EndGetNewInformation(System.IAsyncResult result) {
            return base.Channel.EndGetNewInformation(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<ConstellationWP71.ProxyService.NewInformationModel> EndGetNewInformation(System.IAsyncResult result) {
            ConstellationWP71.ProxyService.GetNewInformationResponse retVal = ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).EndGetNewInformation(result);
            return retVal.Body.GetNewInformationResult;
        }
        
        private System.IAsyncResult OnBeginGetNewInformation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int count = ((int)(inValues[0]));
            bool withContent = ((bool)(inValues[1]));
            return this.BeginGetNewInformation(count, withContent, callback, asyncState);
        }
        
        private object[] OnEndGetNewInformation(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<ConstellationWP71.ProxyService.NewInformationModel> retVal = this.EndGetNewInformation(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNewInformationCompleted(object state) {
            if ((this.GetNewInformationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNewInformationCompleted(this, new GetNewInformationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNewInformationAsync(int count, bool withContent) {
            this.GetNewInformationAsync(count, withContent, null);
        }
        
        public void GetNewInformationAsync(int count, bool withContent, object userState) {
            if ((this.onBeginGetNewInformationDelegate == null)) {
                this.onBeginGetNewInformationDelegate = new BeginOperationDelegate(this.OnBeginGetNewInformation);
            }
            if ((this.onEndGetNewInformationDelegate == null)) {
                this.onEndGetNewInformationDelegate = new EndOperationDelegate(this.OnEndGetNewInformation);
            }
            if ((this.onGetNewInformationCompletedDelegate == null)) {
                this.onGetNewInformationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNewInformationCompleted);
            }
            base.InvokeAsync(this.onBeginGetNewInformationDelegate, new object[] {
                        count,
                        withContent}, this.onEndGetNewInformationDelegate, this.onGetNewInformationCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConstellationWP71.ProxyService.MainServiceSoap.BeginGetNews(ConstellationWP71.ProxyService.GetNewsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNews(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetNews(int id, System.AsyncCallback callback, object asyncState) {
            ConstellationWP71.ProxyService.GetNewsRequest inValue = new ConstellationWP71.ProxyService.GetNewsRequest();
            inValue.Body = new ConstellationWP71.ProxyService.GetNewsRequestBody();
            inValue.Body.id = id;
            return ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).BeginGetNews(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConstellationWP71.ProxyService.GetNewsResponse ConstellationWP71.ProxyService.MainServiceSoap.EndGetNews(System.IAsyncResult result) {
            return base.Channel.EndGetNews(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ConstellationWP71.ProxyService.NewInformationModel EndGetNews(System.IAsyncResult result) {
            ConstellationWP71.ProxyService.GetNewsResponse retVal = ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).EndGetNews(result);
            return retVal.Body.GetNewsResult;
        }
        
        private System.IAsyncResult OnBeginGetNews(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int id = ((int)(inValues[0]));
            return this.BeginGetNews(id, callback, asyncState);
        }
        
        private object[] OnEndGetNews(System.IAsyncResult result) {
            ConstellationWP71.ProxyService.NewInformationModel retVal = this.EndGetNews(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNewsCompleted(object state) {
            if ((this.GetNewsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNewsCompleted(this, new GetNewsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNewsAsync(int id) {
            this.GetNewsAsync(id, null);
        }
        
        public void GetNewsAsync(int id, object userState) {
            if ((this.onBeginGetNewsDelegate == null)) {
                this.onBeginGetNewsDelegate = new BeginOperationDelegate(this.OnBeginGetNews);
            }
            if ((this.onEndGetNewsDelegate == null)) {
                this.onEndGetNewsDelegate = new EndOperationDelegate(this.OnEndGetNews);
            }
            if ((this.onGetNewsCompletedDelegate == null)) {
                this.onGetNewsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNewsCompleted);
            }
            base.InvokeAsync(this.onBeginGetNewsDelegate, new object[] {
                        id}, this.onEndGetNewsDelegate, this.onGetNewsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ConstellationWP71.ProxyService.MainServiceSoap.BeginPostMessage(ConstellationWP71.ProxyService.PostMessageRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPostMessage(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginPostMessage(ConstellationWP71.ProxyService.MessageInfo message, System.AsyncCallback callback, object asyncState) {
            ConstellationWP71.ProxyService.PostMessageRequest inValue = new ConstellationWP71.ProxyService.PostMessageRequest();
            inValue.Body = new ConstellationWP71.ProxyService.PostMessageRequestBody();
            inValue.Body.message = message;
            return ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).BeginPostMessage(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConstellationWP71.ProxyService.PostMessageResponse ConstellationWP71.ProxyService.MainServiceSoap.EndPostMessage(System.IAsyncResult result) {
            return base.Channel.EndPostMessage(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndPostMessage(System.IAsyncResult result) {
            ConstellationWP71.ProxyService.PostMessageResponse retVal = ((ConstellationWP71.ProxyService.MainServiceSoap)(this)).EndPostMessage(result);
            return retVal.Body.PostMessageResult;
        }
        
        private System.IAsyncResult OnBeginPostMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ConstellationWP71.ProxyService.MessageInfo message = ((ConstellationWP71.ProxyService.MessageInfo)(inValues[0]));
            return this.BeginPostMessage(message, callback, asyncState);
        }
        
        private object[] OnEndPostMessage(System.IAsyncResult result) {
            bool retVal = this.EndPostMessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPostMessageCompleted(object state) {
            if ((this.PostMessageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PostMessageCompleted(this, new PostMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PostMessageAsync(ConstellationWP71.ProxyService.MessageInfo message) {
            this.PostMessageAsync(message, null);
        }
        
        public void PostMessageAsync(ConstellationWP71.ProxyService.MessageInfo message, object userState) {
            if ((this.onBeginPostMessageDelegate == null)) {
                this.onBeginPostMessageDelegate = new BeginOperationDelegate(this.OnBeginPostMessage);
            }
            if ((this.onEndPostMessageDelegate == null)) {
                this.onEndPostMessageDelegate = new EndOperationDelegate(this.OnEndPostMessage);
            }
            if ((this.onPostMessageCompletedDelegate == null)) {
                this.onPostMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPostMessageCompleted);
            }
            base.InvokeAsync(this.onBeginPostMessageDelegate, new object[] {
                        message}, this.onEndPostMessageDelegate, this.onPostMessageCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override MainServiceSoap CreateChannel() {
            return new MainServiceSoapClientChannel(this);
        }
        
        private class MainServiceSoapClientChannel : ChannelBase<MainServiceSoap>, MainServiceSoap {
            
            public MainServiceSoapClientChannel(System.ServiceModel.ClientBase<ConstellationWP71.ProxyService.MainServiceSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetDetailsOfMonthModel(ConstellationWP71.ProxyService.GetDetailsOfMonthModelRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDetailsOfMonthModel", _args, callback, asyncState);
                return _result;
            }
            
            public ConstellationWP71.ProxyService.GetDetailsOfMonthModelResponse EndGetDetailsOfMonthModel(System.IAsyncResult result) {
                object[] _args = new object[0];
                ConstellationWP71.ProxyService.GetDetailsOfMonthModelResponse _result = ((ConstellationWP71.ProxyService.GetDetailsOfMonthModelResponse)(base.EndInvoke("GetDetailsOfMonthModel", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRegister(ConstellationWP71.ProxyService.RegisterRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Register", _args, callback, asyncState);
                return _result;
            }
            
            public ConstellationWP71.ProxyService.RegisterResponse EndRegister(System.IAsyncResult result) {
                object[] _args = new object[0];
                ConstellationWP71.ProxyService.RegisterResponse _result = ((ConstellationWP71.ProxyService.RegisterResponse)(base.EndInvoke("Register", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUnRegister(ConstellationWP71.ProxyService.UnRegisterRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UnRegister", _args, callback, asyncState);
                return _result;
            }
            
            public ConstellationWP71.ProxyService.UnRegisterResponse EndUnRegister(System.IAsyncResult result) {
                object[] _args = new object[0];
                ConstellationWP71.ProxyService.UnRegisterResponse _result = ((ConstellationWP71.ProxyService.UnRegisterResponse)(base.EndInvoke("UnRegister", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetNewInformation(ConstellationWP71.ProxyService.GetNewInformationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetNewInformation", _args, callback, asyncState);
                return _result;
            }
            
            public ConstellationWP71.ProxyService.GetNewInformationResponse EndGetNewInformation(System.IAsyncResult result) {
                object[] _args = new object[0];
                ConstellationWP71.ProxyService.GetNewInformationResponse _result = ((ConstellationWP71.ProxyService.GetNewInformationResponse)(base.EndInvoke("GetNewInformation", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetNews(ConstellationWP71.ProxyService.GetNewsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetNews", _args, callback, asyncState);
                return _result;
            }
            
            public ConstellationWP71.ProxyService.GetNewsResponse EndGetNews(System.IAsyncResult result) {
                object[] _args = new object[0];
                ConstellationWP71.ProxyService.GetNewsResponse _result = ((ConstellationWP71.ProxyService.GetNewsResponse)(base.EndInvoke("GetNews", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginPostMessage(ConstellationWP71.ProxyService.PostMessageRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("PostMessage", _args, callback, asyncState);
                return _result;
            }
            
            public ConstellationWP71.ProxyService.PostMessageResponse EndPostMessage(System.IAsyncResult result) {
                object[] _args = new object[0];
                ConstellationWP71.ProxyService.PostMessageResponse _result = ((ConstellationWP71.ProxyService.PostMessageResponse)(base.EndInvoke("PostMessage", _args, result)));
                return _result;
            }
        }
    }
}
