using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using RenbeZo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>
    /// Points the plug-ins' web requests at stubs/WebServices serving the data folder.
    /// </summary>
    static class Services
    {
        static Services()
        {
            int port = WebServices.WebServicesStub.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data"), 0);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        /// <summary>
        /// Runs a plug-in call against the stand-in and reads the XML it hands back.
        /// </summary>
        public static BradevexPluginResult Result(Func<string> call)
        {
            return (BradevexPluginResult)new XmlSerializer(typeof(BradevexPluginResult)).Deserialize(new StringReader(call()));
        }
    }
}
