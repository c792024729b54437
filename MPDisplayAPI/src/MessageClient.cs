#pragma warning disable 1591

namespace MPDisplay.API {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MessageClient : System.ServiceModel.DuplexClientBase<MPDisplay.API.IMessage>, MPDisplay.API.IMessage {
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.BeginOperationDelegate onBeginSendMPPropertyDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.EndOperationDelegate onEndSendMPPropertyDelegate;
        
        private System.Threading.SendOrPostCallback onSendMPPropertyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.BeginOperationDelegate onBeginSendMPGUIListDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.EndOperationDelegate onEndSendMPGUIListDelegate;
        
        private System.Threading.SendOrPostCallback onSendMPGUIListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.BeginOperationDelegate onBeginSendMPMultiMessageDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.EndOperationDelegate onEndSendMPMultiMessageDelegate;
        
        private System.Threading.SendOrPostCallback onSendMPMultiMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.BeginOperationDelegate onBeginSendToMediaPortalDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.EndOperationDelegate onEndSendToMediaPortalDelegate;
        
        private System.Threading.SendOrPostCallback onSendToMediaPortalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.BeginOperationDelegate onBeginConnectDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.EndOperationDelegate onEndConnectDelegate;
        
        private System.Threading.SendOrPostCallback onConnectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.BeginOperationDelegate onBeginDisconnectDelegate;
        
        private System.ServiceModel.ClientBase<MPDisplay.API.IMessage>.EndOperationDelegate onEndDisconnectDelegate;
        
        private System.Threading.SendOrPostCallback onDisconnectCompletedDelegate;
        
        public MessageClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public MessageClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public MessageClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public MessageClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public MessageClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendMPPropertyCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendMPGUIListCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendMPMultiMessageCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendToMediaPortalCompleted;
        
        public event System.EventHandler<MPDisplay.API.ConnectCompletedEventArgs> ConnectCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DisconnectCompleted;
        
        public void SendMPProperty(MPDisplay.API.MPProperty property) {
            base.Channel.SendMPProperty(property);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendMPProperty(MPDisplay.API.MPProperty property, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMPProperty(property, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendMPProperty(System.IAsyncResult result) {
            base.Channel.EndSendMPProperty(result);
        }
        
        private System.IAsyncResult OnBeginSendMPProperty(object[] inValues, System.AsyncCallback callback, object asyncState) {
            MPDisplay.API.MPProperty property = ((MPDisplay.API.MPProperty)(inValues[0]));
            return this.BeginSendMPProperty(property, callback, asyncState);
        }
        
        private object[] OnEndSendMPProperty(System.IAsyncResult result) {
            this.EndSendMPProperty(result);
            return null;
        }
        
        private void OnSendMPPropertyCompleted(object state) {
            if ((this.SendMPPropertyCompleted != null)) {
                System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs)(state));
                this.SendMPPropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendMPPropertyAsync(MPDisplay.API.MPProperty property) {
            this.SendMPPropertyAsync(property, null);
        }
        
        public void SendMPPropertyAsync(MPDisplay.API.MPProperty property, object userState) {
            if ((this.onBeginSendMPPropertyDelegate == null)) {
                this.onBeginSendMPPropertyDelegate = new BeginOperationDelegate(this.OnBeginSendMPProperty);
            }
            if ((this.onEndSendMPPropertyDelegate == null)) {
                this.onEndSendMPPropertyDelegate = new EndOperationDelegate(this.OnEndSendMPProperty);
            }
            if ((this.onSendMPPropertyCompletedDelegate == null)) {
                this.onSendMPPropertyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMPPropertyCompleted);
            }
            base.InvokeAsync(this.onBeginSendMPPropertyDelegate, new object[] {
                        property}, this.onEndSendMPPropertyDelegate, this.onSendMPPropertyCompletedDelegate, userState);
        }
        
        public void SendMPGUIList(MPDisplay.API.MPGUIList listData) {
            base.Channel.SendMPGUIList(listData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendMPGUIList(MPDisplay.API.MPGUIList listData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMPGUIList(listData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendMPGUIList(System.IAsyncResult result) {
            base.Channel.EndSendMPGUIList(result);
        }
        
        private System.IAsyncResult OnBeginSendMPGUIList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            MPDisplay.API.MPGUIList listData = ((MPDisplay.API.MPGUIList)(inValues[0]));
            return this.BeginSendMPGUIList(listData, callback, asyncState);
        }
        
        private object[] OnEndSendMPGUIList(System.IAsyncResult result) {
            this.EndSendMPGUIList(result);
            return null;
        }
        
        private void OnSendMPGUIListCompleted(object state) {
            if ((this.SendMPGUIListCompleted != null)) {
                System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs)(state));
                this.SendMPGUIListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendMPGUIListAsync(MPDisplay.API.MPGUIList listData) {
            this.SendMPGUIListAsync(listData, null);
        }
        
        public void SendMPGUIListAsync(MPDisplay.API.MPGUIList listData, object userState) {
            if ((this.onBeginSendMPGUIListDelegate == null)) {
                this.onBeginSendMPGUIListDelegate = new BeginOperationDelegate(this.OnBeginSendMPGUIList);
            }
            if ((this.onEndSendMPGUIListDelegate == null)) {
                this.onEndSendMPGUIListDelegate = new EndOperationDelegate(this.OnEndSendMPGUIList);
            }
            if ((this.onSendMPGUIListCompletedDelegate == null)) {
                this.onSendMPGUIListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMPGUIListCompleted);
            }
            base.InvokeAsync(this.onBeginSendMPGUIListDelegate, new object[] {
                        listData}, this.onEndSendMPGUIListDelegate, this.onSendMPGUIListCompletedDelegate, userState);
        }
        
        public void SendMPMultiMessage(MPDisplay.API.MPMultiMessage msg) {
            base.Channel.SendMPMultiMessage(msg);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendMPMultiMessage(MPDisplay.API.MPMultiMessage msg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMPMultiMessage(msg, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendMPMultiMessage(System.IAsyncResult result) {
            base.Channel.EndSendMPMultiMessage(result);
        }
        
        private System.IAsyncResult OnBeginSendMPMultiMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            MPDisplay.API.MPMultiMessage msg = ((MPDisplay.API.MPMultiMessage)(inValues[0]));
            return this.BeginSendMPMultiMessage(msg, callback, asyncState);
        }
        
        private object[] OnEndSendMPMultiMessage(System.IAsyncResult result) {
            this.EndSendMPMultiMessage(result);
            return null;
        }
        
        private void OnSendMPMultiMessageCompleted(object state) {
            if ((this.SendMPMultiMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs)(state));
                this.SendMPMultiMessageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendMPMultiMessageAsync(MPDisplay.API.MPMultiMessage msg) {
            this.SendMPMultiMessageAsync(msg, null);
        }
        
        public void SendMPMultiMessageAsync(MPDisplay.API.MPMultiMessage msg, object userState) {
            if ((this.onBeginSendMPMultiMessageDelegate == null)) {
                this.onBeginSendMPMultiMessageDelegate = new BeginOperationDelegate(this.OnBeginSendMPMultiMessage);
            }
            if ((this.onEndSendMPMultiMessageDelegate == null)) {
                this.onEndSendMPMultiMessageDelegate = new EndOperationDelegate(this.OnEndSendMPMultiMessage);
            }
            if ((this.onSendMPMultiMessageCompletedDelegate == null)) {
                this.onSendMPMultiMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMPMultiMessageCompleted);
            }
            base.InvokeAsync(this.onBeginSendMPMultiMessageDelegate, new object[] {
                        msg}, this.onEndSendMPMultiMessageDelegate, this.onSendMPMultiMessageCompletedDelegate, userState);
        }
        
        public void SendToMediaPortal(MPDisplay.API.MPMessage msg) {
            base.Channel.SendToMediaPortal(msg);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendToMediaPortal(MPDisplay.API.MPMessage msg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendToMediaPortal(msg, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendToMediaPortal(System.IAsyncResult result) {
            base.Channel.EndSendToMediaPortal(result);
        }
        
        private System.IAsyncResult OnBeginSendToMediaPortal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            MPDisplay.API.MPMessage msg = ((MPDisplay.API.MPMessage)(inValues[0]));
            return this.BeginSendToMediaPortal(msg, callback, asyncState);
        }
        
        private object[] OnEndSendToMediaPortal(System.IAsyncResult result) {
            this.EndSendToMediaPortal(result);
            return null;
        }
        
        private void OnSendToMediaPortalCompleted(object state) {
            if ((this.SendToMediaPortalCompleted != null)) {
                System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs)(state));
                this.SendToMediaPortalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendToMediaPortalAsync(MPDisplay.API.MPMessage msg) {
            this.SendToMediaPortalAsync(msg, null);
        }
        
        public void SendToMediaPortalAsync(MPDisplay.API.MPMessage msg, object userState) {
            if ((this.onBeginSendToMediaPortalDelegate == null)) {
                this.onBeginSendToMediaPortalDelegate = new BeginOperationDelegate(this.OnBeginSendToMediaPortal);
            }
            if ((this.onEndSendToMediaPortalDelegate == null)) {
                this.onEndSendToMediaPortalDelegate = new EndOperationDelegate(this.OnEndSendToMediaPortal);
            }
            if ((this.onSendToMediaPortalCompletedDelegate == null)) {
                this.onSendToMediaPortalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendToMediaPortalCompleted);
            }
            base.InvokeAsync(this.onBeginSendToMediaPortalDelegate, new object[] {
                        msg}, this.onEndSendToMediaPortalDelegate, this.onSendToMediaPortalCompletedDelegate, userState);
        }
        
        public MPDisplay.API.MPDisplayUser[] Connect(MPDisplay.API.MPDisplayUser name) {
            return base.Channel.Connect(name);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginConnect(MPDisplay.API.MPDisplayUser name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConnect(name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public MPDisplay.API.MPDisplayUser[] EndConnect(System.IAsyncResult result) {
            return base.Channel.EndConnect(result);
        }
        
        private System.IAsyncResult OnBeginConnect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            MPDisplay.API.MPDisplayUser name = ((MPDisplay.API.MPDisplayUser)(inValues[0]));
            return this.BeginConnect(name, callback, asyncState);
        }
        
        private object[] OnEndConnect(System.IAsyncResult result) {
            MPDisplay.API.MPDisplayUser[] retVal = this.EndConnect(result);
            return new object[] {
                    retVal};
        }
        
        private void OnConnectCompleted(object state) {
            if ((this.ConnectCompleted != null)) {
                System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs)(state));
                this.ConnectCompleted(this, new MPDisplay.API.ConnectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ConnectAsync(MPDisplay.API.MPDisplayUser name) {
            this.ConnectAsync(name, null);
        }
        
        public void ConnectAsync(MPDisplay.API.MPDisplayUser name, object userState) {
            if ((this.onBeginConnectDelegate == null)) {
                this.onBeginConnectDelegate = new BeginOperationDelegate(this.OnBeginConnect);
            }
            if ((this.onEndConnectDelegate == null)) {
                this.onEndConnectDelegate = new EndOperationDelegate(this.OnEndConnect);
            }
            if ((this.onConnectCompletedDelegate == null)) {
                this.onConnectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConnectCompleted);
            }
            base.InvokeAsync(this.onBeginConnectDelegate, new object[] {
                        name}, this.onEndConnectDelegate, this.onConnectCompletedDelegate, userState);
        }
        
        public void Disconnect() {
            base.Channel.Disconnect();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDisconnect(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDisconnect(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDisconnect(System.IAsyncResult result) {
            base.Channel.EndDisconnect(result);
        }
        
        private System.IAsyncResult OnBeginDisconnect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginDisconnect(callback, asyncState);
        }
        
        private object[] OnEndDisconnect(System.IAsyncResult result) {
            this.EndDisconnect(result);
            return null;
        }
        
        private void OnDisconnectCompleted(object state) {
            if ((this.DisconnectCompleted != null)) {
                System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMessage>.InvokeAsyncCompletedEventArgs)(state));
                this.DisconnectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DisconnectAsync() {
            this.DisconnectAsync(null);
        }
        
        public void DisconnectAsync(object userState) {
            if ((this.onBeginDisconnectDelegate == null)) {
                this.onBeginDisconnectDelegate = new BeginOperationDelegate(this.OnBeginDisconnect);
            }
            if ((this.onEndDisconnectDelegate == null)) {
                this.onEndDisconnectDelegate = new EndOperationDelegate(this.OnEndDisconnect);
            }
            if ((this.onDisconnectCompletedDelegate == null)) {
                this.onDisconnectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDisconnectCompleted);
            }
            base.InvokeAsync(this.onBeginDisconnectDelegate, null, this.onEndDisconnectDelegate, this.onDisconnectCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
