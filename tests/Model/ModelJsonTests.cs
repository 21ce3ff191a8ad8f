/*
 * Deserializes the JSON bodies of two request models with Newtonsoft.Json and checks which members
 * bind, which stay null when absent and which come back with a default.
 */
using System.Collections.Generic;
using Model;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests.Model
{
    /// <summary>
    /// The models are filled from the JSON that the app and the site post.
    /// </summary>
    public class ModelJsonTests
    {
        [Fact]
        public void StopDispatchRequestBindsItsCheckedBills()
        {
            var json = "{\"CheckData\":[{\"Vchcode\":\"101\",\"BillType\":\"11\",\"BillCode\":\"XS-1\"}],\"Reason\":\"closed\",\"Comment\":\"c\"}";
            var model = JsonConvert.DeserializeObject<Web_Query.SaveStopDispatchModel>(json);
            Assert.Equal("closed", model.Reason);
            Assert.Equal("XS-1", Assert.Single(model.CheckData).BillCode);
            // An empty object leaves the checked-bill list null, while a stop reason's title comes
            // back as an empty string rather than null.
            Assert.Null(JsonConvert.DeserializeObject<Web_Query.SaveStopDispatchModel>("{}").CheckData);
            Assert.Equal("", JsonConvert.DeserializeObject<Web_Query.DispatchStopReason>("{}").ReasonTitle);
        }

        [Fact]
        public void PhotoModelListIsNeverNullAfterBinding()
        {
            var model = JsonConvert.DeserializeObject<Belrator_UpimageModel>("{\"Num\":\"7\",\"Lupimage\":null}");
            Assert.Equal("7", model.Num);
            // Even an explicit null for the photo list yields a list, so callers can add to it at
            // once, and the serialize-and-read round trip must then carry exactly the one added
            // item.
            Assert.NotNull(model.Lupimage);
            model.Lupimage.Add(new Belrator_UpimageDetaModel());
            Assert.Single(JsonConvert.DeserializeObject<Belrator_UpimageModel>(JsonConvert.SerializeObject(model)).Lupimage);
        }
    }
}
