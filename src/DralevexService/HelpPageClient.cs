namespace Dralevex.DralevexService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HelpPageClient : System.ServiceModel.ClientBase<IHelpPage>, IHelpPage
    {
        
        public HelpPageClient()
        {
        }
        
        public HelpPageClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public HelpPageClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public HelpPageClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public HelpPageClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
    }
}
