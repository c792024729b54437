#pragma warning disable 1591

namespace MPDisplay.API {
    using System;

    public enum PlaybackType : int {

        None = 0,

        IsTV = 1,

        IsCDA = 2,

        IsDVD = 3,

        IsVideo = 4,

        IsMusic = 5,

        IsRadio = 6,

        IsTVRecording = 7,

        IsPlugin = 8,
    }

    public enum EPGType : int {

        Television = 0,

        Radio = 1,

        Recordings = 2,
    }

    public enum PlaybackState : int {

        None = 0,

        Playing = 1,

        Ended = 2,

        Stopped = 3,

        Started = 4,
    }

    public enum MPMessageType : int {

        Window = 0,

        Action = 1,

        ListAction = 2,

        EPGAction = 3,
    }

    public enum MPActionType : int {

        MediaPortalAction = 0,
    }

    public enum GUIListType : int {

        All = 0,

        None = 1,

        GUIList = 2,

        GUIMenu = 3,

        GUIButtonMenu = 4,

        GUIDialogList = 5,
    }

    public enum MultiMessageType : int {

        Window = 0,

        Dialog = 1,

        Action = 2,

        EQData = 3,

        EPGData = 4,

        Visible = 5,
    }

    public enum MPVisibleType : int {

        PluginList = 0,

        FocusedControl = 1,

        IsTvRecording = 2,
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MPDisplayUser")]
    public partial class MPDisplayUser : object {
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get { return this.NameField; }
            set { this.NameField = value; }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MPProperty")]
    public partial class MPProperty : object {
        
        private string TagField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tag {
            get { return this.TagField; }
            set { this.TagField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get { return this.ValueField; }
            set { this.ValueField = value; }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MPGUIList")]
    public partial class MPGUIList : object {
        
        private MPDisplay.API.GUIListType ListTypeField;
        
        private string[] ItemsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MPDisplay.API.GUIListType ListType {
            get { return this.ListTypeField; }
            set { this.ListTypeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Items {
            get { return this.ItemsField; }
            set { this.ItemsField = value; }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MPMultiMessage")]
    public partial class MPMultiMessage : object {
        
        private MPDisplay.API.MultiMessageType MessageTypeField;
        
        private MPDisplay.API.MPVisibleType VisibleTypeField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MPDisplay.API.MultiMessageType MessageType {
            get { return this.MessageTypeField; }
            set { this.MessageTypeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MPDisplay.API.MPVisibleType VisibleType {
            get { return this.VisibleTypeField; }
            set { this.VisibleTypeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get { return this.ValueField; }
            set { this.ValueField = value; }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MPMessage")]
    public partial class MPMessage : object {
        
        private MPDisplay.API.MPMessageType MessageTypeField;
        
        private MPDisplay.API.MPActionType ActionTypeField;
        
        private string ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MPDisplay.API.MPMessageType MessageType {
            get { return this.MessageTypeField; }
            set { this.MessageTypeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MPDisplay.API.MPActionType ActionType {
            get { return this.ActionTypeField; }
            set { this.ActionTypeField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get { return this.ValueField; }
            set { this.ValueField = value; }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConnectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ConnectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MPDisplay.API.MPDisplayUser[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((MPDisplay.API.MPDisplayUser[])(this.results[0]));
            }
        }
    }


[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IMessage", CallbackContract=typeof(IMessageCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface IMessage {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/SendMPProperty", IsOneWay=true, IsTerminating=false, IsInitiating=false)]
    void SendMPProperty(MPDisplay.API.MPProperty property);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMessage/SendMPProperty", IsOneWay=true, IsTerminating=false, IsInitiating=false)]
    System.IAsyncResult BeginSendMPProperty(MPDisplay.API.MPProperty property, System.AsyncCallback callback, object asyncState);

    void EndSendMPProperty(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/SendMPGUIList", IsOneWay=true, IsTerminating=false, IsInitiating=false)]
    void SendMPGUIList(MPDisplay.API.MPGUIList listData);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMessage/SendMPGUIList", IsOneWay=true, IsTerminating=false, IsInitiating=false)]
    System.IAsyncResult BeginSendMPGUIList(MPDisplay.API.MPGUIList listData, System.AsyncCallback callback, object asyncState);

    void EndSendMPGUIList(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/SendMPMultiMessage", IsOneWay=true, IsTerminating=false, IsInitiating=false)]
    void SendMPMultiMessage(MPDisplay.API.MPMultiMessage msg);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMessage/SendMPMultiMessage", IsOneWay=true, IsTerminating=false, IsInitiating=false)]
    System.IAsyncResult BeginSendMPMultiMessage(MPDisplay.API.MPMultiMessage msg, System.AsyncCallback callback, object asyncState);

    void EndSendMPMultiMessage(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/SendToMediaPortal", IsOneWay=true, IsTerminating=false, IsInitiating=false)]
    void SendToMediaPortal(MPDisplay.API.MPMessage msg);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMessage/SendToMediaPortal", IsOneWay=true, IsTerminating=false, IsInitiating=false)]
    System.IAsyncResult BeginSendToMediaPortal(MPDisplay.API.MPMessage msg, System.AsyncCallback callback, object asyncState);

    void EndSendToMediaPortal(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/Connect", ReplyAction="http://tempuri.org/IMessage/ConnectResponse")]
    MPDisplay.API.MPDisplayUser[] Connect(MPDisplay.API.MPDisplayUser name);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMessage/Connect", ReplyAction="http://tempuri.org/IMessage/ConnectResponse")]
    System.IAsyncResult BeginConnect(MPDisplay.API.MPDisplayUser name, System.AsyncCallback callback, object asyncState);

    MPDisplay.API.MPDisplayUser[] EndConnect(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/Disconnect", IsOneWay=true, IsTerminating=true, IsInitiating=false)]
    void Disconnect();

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMessage/Disconnect", IsOneWay=true, IsTerminating=true, IsInitiating=false)]
    System.IAsyncResult BeginDisconnect(System.AsyncCallback callback, object asyncState);

    void EndDisconnect(System.IAsyncResult result);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public interface IMessageCallback {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/ReceiveMPPropertyMessage", IsOneWay=true)]
    void ReceiveMPPropertyMessage(MPDisplay.API.MPProperty property);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/ReceiveMPGUIListMessage", IsOneWay=true)]
    void ReceiveMPGUIListMessage(MPDisplay.API.MPGUIList property);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/ReceiveMPMultiMessage", IsOneWay=true)]
    void ReceiveMPMultiMessage(MPDisplay.API.MPMultiMessage property);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/ReceiveMPDisplayMessage", IsOneWay=true)]
    void ReceiveMPDisplayMessage(MPDisplay.API.MPMessage message);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/UserConnected", IsOneWay=true)]
    void UserConnected(MPDisplay.API.MPDisplayUser user);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMessage/UserDisconneted", IsOneWay=true)]
    void UserDisconneted(MPDisplay.API.MPDisplayUser user);
}
}

#pragma warning restore 1591
