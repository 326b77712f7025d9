/*
 * Serves objects in-process through Program.Serve and checks two things: a ClientContext set by
 * the caller reaches the server, and a WordInfo changed by the server comes back changed while the
 * sender's object stays as it was.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using WordLib.Example;
using Xunit;

namespace WordLib.Tests
{
    // Also the second test's server: changes its copy and sends it back.
    public class RemotingTests : MarshalByRefObject
    {
        public WordInfo Change(WordInfo info)
        {
            // Throws if "a" is absent; the second test always sends it with count 1.
            info.DicWordNumber["a"].WordNumber++;
            return info;
        }

        [Fact]
        public void ClientContextTravelsWithTheCall()
        {
            CallContext.SetData("ClientContext", new ClientContext { ClientID = "c1", IP = "127.0.0.1" });
            Assert.StartsWith("c1@127.0.0.1 ", Program.Serve(new WordServer()).Receive(new WordInfo { DicWordNumber = new Dictionary<string, WordStat>() }));
        }

        [Fact]
        public void WordInfoIsCopiedAcrossTheCall()
        {
            var sent = new WordInfo { DicWordNumber = new Dictionary<string, WordStat> { { "a", new WordStat { WordNumber = 1 } } } };
            var back = Program.Serve(new RemotingTests()).Change(sent);
            Assert.Equal(2, back.DicWordNumber["a"].WordNumber);
            // The server incremented a copy, so the original still holds 1.
            Assert.Equal(1, sent.DicWordNumber["a"].WordNumber);
        }
    }
}
