using System;
using System.IO;
using System.Text;
using CloudApiServer;
using CloudClipboardLib;
using CloudClipboardLib.Services;
using CloudClipboardLib.Services.Netffice;
using CloudClipboardLib.clipboard;

// Signs in to a local stand-in of the cloud API (kept in the folder given, or a temporary one) and
// runs each call of the library once.
class Program
{
    static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "CloudClipboardExample");
        using (LocalCloudApiServer server = new LocalCloudApiServer(folder))
        {
            server.Start();
            server.AddSession("example-sid", "example user");
            BaseNetfficeApiUtils.apiServer = server.Url;

            CloudUtils.logIn("example-sid", ServiceNames.NETFFICE, ok => Console.WriteLine("logIn: " + ok));
            CloudUtils.initLogin(ok => Console.WriteLine("initLogin: " + ok + " as " + CloudUtils.accounData?.accountName));

            string local = Path.Combine(Path.GetTempPath(), "clip.txt");
            File.WriteAllText(local, "copied on the phone");
            CloudFileInfo file;
            using (FileStream stream = File.OpenRead(local))
            {
                file = NetfficeFileApiUtils.uploadFile(stream, "clip.txt", "m:0", stream.Length, (total, sent) => Console.WriteLine("upload " + sent + "/" + total));
            }
            NetfficeFileApiUtils.setFileDescription(file.id, "text clip");
            CloudFileInfo info = NetfficeFileApiUtils.getFileInfo(file.id);
            Console.WriteLine("info: " + info.id + " " + info.path + " " + info.bytes + " bytes, " + info.description);
            using (StreamReader reader = new StreamReader(NetfficeFileApiUtils.getFileContent(file.id)))
            {
                Console.WriteLine("content: " + reader.ReadToEnd());
            }
            CloudFileInfo created = NetfficeFileApiUtils.createFolder("m:0", "clips");
            foreach (CloudFileInfo item in NetfficeFileApiUtils.getFolderContent("m:0"))
            {
                Console.WriteLine("list: " + item.id + " " + item.path + (item.isDir ? " (folder)" : ""));
            }
            Console.WriteLine("delete: " + NetfficeFileApiUtils.deleteItem(new[] { file.id, created.id }));

            ClipboardData data = new ClipboardData { id = file.id, name = "<a & b>.txt", type = new[] { "text" }, updateTime = info.lastModified };
            string xml = "<data>" + ClipboardDataXmlParser.makeXmlData(data) + "</data>";
            Console.WriteLine(xml);
            Console.WriteLine("parsed name: " + new ClipboardDataXmlParser().parse(new MemoryStream(Encoding.UTF8.GetBytes(xml)))[0].name);
        }
    }
}
