/*
 * Counts command-line words and sends them through .NET Remoting within one process: Main puts a
 * ClientContext into CallContext, Serve publishes a WordServer on a loopback TCP channel and
 * returns a proxy, and Receive reads that context back under the same "ClientContext" key.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;

namespace WordLib.Example
{
    // Server side: reads the caller's ClientContext and the WordInfo copied to it.
    public class WordServer : MarshalByRefObject
    {
        public string Receive(WordInfo info)
        {
            // Receive depends on the caller setting this key first; otherwise client is null.
            var client = (ClientContext)CallContext.GetData("ClientContext");
            return client.ClientID + "@" + client.IP + " sent " + info.WordAllNumber + " words: "
                + string.Join(", ", info.DicWordNumber.Select(w => w.Key + "=" + w.Value.WordNumber));
        }
    }

    public class Program
    {
        public static T Serve<T>(T server) where T : MarshalByRefObject
        {
            var name = typeof(T).Name;
            // Port 0 lets the system choose a free port, which is why the URL is read back from
            // the channel rather than built.
            var channel = new TcpChannel(new Hashtable { { "name", name }, { "port", 0 }, { "bindTo", "127.0.0.1" } }, null, null);
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(server, name);
            return (T)Activator.GetObject(typeof(T), channel.GetUrlsForUri(name)[0]);
        }

        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: mono Example.exe CLIENTID [WORD ...]");
                return;
            }
            CallContext.SetData("ClientContext", new ClientContext { ClientID = args[0], IP = "127.0.0.1" });
            Console.WriteLine(Serve(new WordServer()).Receive(new WordInfo
            {
                WordAllNumber = args.Length - 1,
                DicWordNumber = args.Skip(1).GroupBy(w => w).ToDictionary(g => g.Key, g => new WordStat { WordNumber = g.Count() })
            }));
        }
    }
}
