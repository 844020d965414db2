namespace ConstellationWP71.ProxyService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class GetDetailsOfMonthModelRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "GetDetailsOfMonthModel", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.GetDetailsOfMonthModelRequestBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class GetDetailsOfMonthModelRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public ConstellationWP71.ProxyService.ParaDetailsOfMonth para;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class GetDetailsOfMonthModelResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "GetDetailsOfMonthModelResponse", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.GetDetailsOfMonthModelResponseBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class GetDetailsOfMonthModelResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public ConstellationWP71.ProxyService.DetailsOfMonthModel GetDetailsOfMonthModelResult;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class RegisterRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "Register", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.RegisterRequestBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class RegisterRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public string deviceKey;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string uri;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class RegisterResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "RegisterResponse", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.RegisterResponseBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class RegisterResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public bool RegisterResult;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class UnRegisterRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "UnRegister", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.UnRegisterRequestBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class UnRegisterRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public string deviceKey;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class UnRegisterResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "UnRegisterResponse", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.UnRegisterResponseBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class UnRegisterResponseBody
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class GetNewInformationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "GetNewInformation", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.GetNewInformationRequestBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class GetNewInformationRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public int count;

        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public bool withContent;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class GetNewInformationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "GetNewInformationResponse", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.GetNewInformationResponseBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class GetNewInformationResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public System.Collections.ObjectModel.ObservableCollection<ConstellationWP71.ProxyService.NewInformationModel> GetNewInformationResult;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class GetNewsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "GetNews", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.GetNewsRequestBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class GetNewsRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public int id;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class GetNewsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "GetNewsResponse", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.GetNewsResponseBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class GetNewsResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public ConstellationWP71.ProxyService.NewInformationModel GetNewsResult;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class PostMessageRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "PostMessage", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.PostMessageRequestBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class PostMessageRequestBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public ConstellationWP71.ProxyService.MessageInfo message;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public partial class PostMessageResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name = "PostMessageResponse", Namespace = "http://service.example/", Order = 0)]
        public ConstellationWP71.ProxyService.PostMessageResponseBody Body;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://service.example/")]
    public partial class PostMessageResponseBody
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public bool PostMessageResult;
    }
}
