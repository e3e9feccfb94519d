/*
 * Loads a distribution XML file named by the first argument and prints its three percentages. It
 * then gets a ManagerCommunication object from a second application domain through an authorize
 * delegate and prints whether that object arrived as a proxy.
 */
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Xml.Serialization;
using AoLib.Utils;
using BrinoNix.Communication;

static class Program
{
    static void Main(string[] args)
    {
        // The explicit root attribute lets the serializer accept an element named distribution as
        // the document root.
        var distribution = (ServerStatusResult_Distribution)new XmlSerializer(typeof(ServerStatusResult_Distribution), new XmlRootAttribute("distribution")).Deserialize(new StringReader(File.ReadAllText(args[0])));
        Console.WriteLine("omni {0}, neutral {1}, clan {2}", distribution.Omni.Percent, distribution.Neutral.Percent, distribution.Clan.Percent);

        var type = typeof(ManagerCommunication);
        // ApplicationBase points at the folder holding the type's assembly so the new domain can
        // load it.
        var domain = AppDomain.CreateDomain("manager", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(type.Assembly.Location) });
        AuthorizeManagerDelegate authorize = (username, password) =>
            (ManagerCommunication)domain.CreateInstanceAndUnwrap(type.Assembly.FullName, type.FullName);
        Console.WriteLine("session is a proxy: {0}", RemotingServices.IsTransparentProxy(authorize(args[1], args[2])));
    }
}
