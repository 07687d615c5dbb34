using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CloudApiServer;
using CloudClipboardLib;
using CloudClipboardLib.Services;
using CloudClipboardLib.Services.Netffice;
using CloudClipboardLib.clipboard;
using Xunit;

namespace Suite.Tests.CloudClipboard
{
    public class CloudClipboardLibTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cloudapi-" + Guid.NewGuid().ToString("N"));
        private readonly LocalCloudApiServer server;

        public CloudClipboardLibTests()
        {
            server = new LocalCloudApiServer(Path.Combine(folder, "server"));
            server.Start();
            server.AddSession("sid-1", "alice");
            BaseNetfficeApiUtils.apiServer = server.Url;
            CloudUtils.accounData = null;
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(folder, true);
        }

        private static bool signIn(string sid)
        {
            bool loggedIn = false, active = false;
            CloudUtils.logIn(sid, ServiceNames.NETFFICE, r => loggedIn = r);
            CloudUtils.initLogin(r => active = r);
            return loggedIn && active;
        }

        private CloudFileInfo upload(string name, string text, string dest, List<long> progress = null)
        {
            string local = Path.Combine(folder, name);
            File.WriteAllText(local, text);
            using (FileStream stream = File.OpenRead(local))
            {
                return NetfficeFileApiUtils.uploadFile(stream, name, dest, stream.Length, (total, sent) => progress?.Add(sent));
            }
        }

        [Fact]
        public void SignInSavesTheSessionAndLogoutForgetsIt()
        {
            Assert.True(signIn("sid-1"));
            Assert.Equal("alice", CloudUtils.accounData.accountName);
            Assert.Equal("sid-1", CloudUtils.getSessionId());

            CloudUtils.logout(CloudUtils.getCloudApi());
            Assert.Null(CloudUtils.accounData);
            Assert.False(signIn("unknown-sid"));
        }

        [Fact]
        public void UploadedFileIsListedWithItsInfoAndContent()
        {
            signIn("sid-1");
            var progress = new List<long>();
            CloudFileInfo uploaded = upload("note a.txt", "hello cloud", LocalCloudApiServer.ROOT_ID, progress);

            Assert.Equal(new long[] { 0, 11 }, progress);
            CloudFileInfo info = NetfficeFileApiUtils.getFileInfo(uploaded.id);
            Assert.Equal(uploaded.id, info.id);
            Assert.Equal(11, info.bytes);
            Assert.Equal(LocalCloudApiServer.ROOT_ID, info.parentId);
            Assert.Equal(uploaded.id, NetfficeFileApiUtils.getFolderContent(LocalCloudApiServer.ROOT_ID).Single().id);
            using (var reader = new StreamReader(NetfficeFileApiUtils.getFileContent(uploaded.id)))
            {
                Assert.Equal("hello cloud", reader.ReadToEnd());
            }
            Assert.Equal(server.StorageQuota, (long)NetfficeFileApiUtils.getStorageSpace());
        }

        [Fact]
        public void DescriptionIsSetOnlyOnAnExistingItem()
        {
            signIn("sid-1");
            CloudFileInfo uploaded = upload("a.txt", "x", LocalCloudApiServer.ROOT_ID);

            Assert.True(NetfficeFileApiUtils.setFileDescription(uploaded.id, "from phone"));
            Assert.Equal("from phone", NetfficeFileApiUtils.getFileInfo(uploaded.id).description);
            Assert.False(NetfficeFileApiUtils.setFileDescription("m:999", "none"));
        }

        [Fact]
        public void CreatedFolderHoldsFilesUploadedIntoIt()
        {
            signIn("sid-1");
            CloudFileInfo created = NetfficeFileApiUtils.createFolder(LocalCloudApiServer.ROOT_ID, "clips");
            Assert.True(created.isDir);

            CloudFileInfo uploaded = upload("b.txt", "in folder", created.id);
            CloudFileInfo info = NetfficeFileApiUtils.getFileInfo(uploaded.id);
            Assert.Equal(created.id, info.parentId);
            Assert.Equal(created.id + "/b.txt", info.path);
            Assert.Equal(uploaded.id, NetfficeFileApiUtils.getFolderContent(created.id).Single().id);
            Assert.Throws<MelleVanException>(() => NetfficeFileApiUtils.createFolder("m:999", "lost"));
        }

        [Fact]
        public void DeleteRemovesTheItemAndReportsAServerError()
        {
            signIn("sid-1");
            CloudFileInfo uploaded = upload("c.txt", "gone", LocalCloudApiServer.ROOT_ID);

            Assert.True(NetfficeFileApiUtils.deleteItem(new[] { uploaded.id }));
            Assert.Null(NetfficeFileApiUtils.getFileInfo(uploaded.id));
            Assert.False(NetfficeFileApiUtils.deleteItem(new[] { uploaded.id }));
        }

        [Fact]
        public void ExpiredSessionGetsNoAnswers()
        {
            signIn("sid-1");
            CloudUtils.accounData.sesstionId = "expired";

            Assert.False(NetfficeFileApiUtils.isActiveSession("expired"));
            Assert.Null(NetfficeFileApiUtils.getFolderContent(LocalCloudApiServer.ROOT_ID));
            Assert.Null(NetfficeFileApiUtils.getFileContent("m:0"));
        }

        [Fact]
        public void ClipboardXmlRoundTripKeepsMarkupCharacters()
        {
            var data = new ClipboardData { id = "m:7", name = "a<b>&c.txt", type = new[] { "text", "file" }, description = "x & <y>", updateTime = 42, option = 1 };
            string xml = "<data>" + ClipboardDataXmlParser.makeXmlData(data) + "</data>";

            Assert.Contains("a&lt;b&gt;&amp;c.txt", xml);
            ClipboardData parsed = new ClipboardDataXmlParser().parse(new MemoryStream(Encoding.UTF8.GetBytes(xml))).Single();
            Assert.Equal(data.name, parsed.name);
            Assert.Equal(data.description, parsed.description);
            Assert.Equal(data.type, parsed.type);
            Assert.Equal(42, parsed.updateTime);
            Assert.Null(new ClipboardDataXmlParser().parse(new MemoryStream(Encoding.UTF8.GetBytes("<data>"))));
        }
    }
}
