// Stand-in for WCF's ClientBase<TChannel>: Mono's drops the callback instance of a duplex
// client, and its duplex channel never finishes Close.
using System;
using System.ServiceModel;

public abstract class ClientBase<TChannel> : IDisposable where TChannel : class
{
    readonly DuplexChannelFactory<TChannel> factory;
    TChannel channel;

    protected ClientBase(InstanceContext callbackInstance)
    {
        factory = new DuplexChannelFactory<TChannel>(callbackInstance, "*");
    }

    protected TChannel Channel
    {
        get { return channel ?? (channel = factory.CreateChannel()); }
    }

    public void Close()
    {
        if (channel != null)
            ((ICommunicationObject)channel).Abort();
    }

    public void Dispose()
    {
        Close();
    }
}
