// Stand-in for WCF's WSDualHttpBinding, which Mono leaves unimplemented: the duplex traffic
// runs as binary messages over TCP on [::1], on the port of the http base address, beside the
// metadata page that holds that port on IPv4.
using System;
using System.ServiceModel.Channels;

public class WSDualHttpBinding : CustomBinding
{
    public WSDualHttpBinding()
        : base(new LoopbackListenElement(), new BinaryMessageEncodingBindingElement(), new TcpTransportBindingElement())
    {
    }

    // Pairs the endpoint with the host's http base address.
    public override string Scheme
    {
        get { return "http"; }
    }

    class LoopbackListenElement : BindingElement
    {
        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            context.ListenUriBaseAddress = new UriBuilder(context.ListenUriBaseAddress) { Host = "::1" }.Uri;
            return context.BuildInnerChannelListener<TChannel>();
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return context.GetInnerProperty<T>();
        }

        public override BindingElement Clone()
        {
            return this;
        }
    }
}
