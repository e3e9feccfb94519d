/*
 * Two xUnit tests. One deserializes an inline distribution document and checks how percent text
 * becomes numbers. The other creates a ManagerCommunication object in a new application domain and
 * checks that the caller receives a proxy.
 */
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Xml.Serialization;
using AoLib.Utils;
using BrinoNix.Communication;
using Xunit;

public class Tests
{
    [Fact]
    public void DistributionPercentReadsCommaDotAndUnreadableText()
    {
        // The three attributes cover a comma decimal, a dot decimal and text that is not a number.
        var xml = "<distribution><omni percent=\"12,5\"/><neutral percent=\"40.25\"/><clan percent=\"n/a\"/></distribution>";
        var distribution = (ServerStatusResult_Distribution)new XmlSerializer(typeof(ServerStatusResult_Distribution), new XmlRootAttribute("distribution")).Deserialize(new StringReader(xml));
        Assert.Equal(12.5, distribution.Omni.Percent);
        Assert.Equal(40.25, distribution.Neutral.Percent);
        // Unreadable percent text is expected to yield zero rather than an exception.
        Assert.Equal(0.0, distribution.Clan.Percent);
        // ToString is expected to return the attribute text as written, not the parsed number.
        Assert.Equal("12,5", distribution.Omni.ToString());
    }

    [Fact]
    public void AuthorizedSessionFromAnotherDomainIsAProxy()
    {
        var type = typeof(ManagerCommunication);
        var domain = AppDomain.CreateDomain("manager", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(type.Assembly.Location) });
        AuthorizeManagerDelegate authorize = (username, password) =>
            (ManagerCommunication)domain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
        Assert.True(RemotingServices.IsTransparentProxy(authorize("admin", "secret")));
        // Unloading releases the domain the test created.
        AppDomain.Unload(domain);
    }
}
