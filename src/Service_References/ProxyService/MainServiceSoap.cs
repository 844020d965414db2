namespace ConstellationWP71.ProxyService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://service.example/", ConfigurationName = "ProxyService.MainServiceSoap")]
    public interface MainServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://service.example/GetDetailsOfMonthModel", ReplyAction = "*")]
        System.IAsyncResult BeginGetDetailsOfMonthModel(GetDetailsOfMonthModelRequest request, System.AsyncCallback callback, object asyncState);

        GetDetailsOfMonthModelResponse EndGetDetailsOfMonthModel(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://service.example/Register", ReplyAction = "*")]
        System.IAsyncResult BeginRegister(RegisterRequest request, System.AsyncCallback callback, object asyncState);

        RegisterResponse EndRegister(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://service.example/UnRegister", ReplyAction = "*")]
        System.IAsyncResult BeginUnRegister(UnRegisterRequest request, System.AsyncCallback callback, object asyncState);

        UnRegisterResponse EndUnRegister(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://service.example/GetNewInformation", ReplyAction = "*")]
        System.IAsyncResult BeginGetNewInformation(GetNewInformationRequest request, System.AsyncCallback callback, object asyncState);

        GetNewInformationResponse EndGetNewInformation(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://service.example/GetNews", ReplyAction = "*")]
        System.IAsyncResult BeginGetNews(GetNewsRequest request, System.AsyncCallback callback, object asyncState);

        GetNewsResponse EndGetNews(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://service.example/PostMessage", ReplyAction = "*")]
        System.IAsyncResult BeginPostMessage(PostMessageRequest request, System.AsyncCallback callback, object asyncState);

        PostMessageResponse EndPostMessage(System.IAsyncResult result);
    }
}
