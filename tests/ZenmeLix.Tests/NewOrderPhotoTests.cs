using System.Net.Http;
using System.Text.RegularExpressions;

namespace ZenmeLix.Tests
{
    public class NewOrderPhotoTests : AppTest
    {
        /// <summary>A real baseline JPEG of one grey, width x height (blocks of DC 0 with no AC, one-code Huffman tables).</summary>
        static byte[] Jpeg(int width, int height)
        {
            var j = new List<byte> { 0xFF, 0xD8, 0xFF, 0xDB, 0x00, 0x43, 0x00 };
            j.AddRange(Enumerable.Repeat((byte)1, 64));
            j.AddRange(new byte[] { 0xFF, 0xC0, 0x00, 0x0B, 0x08, (byte)(height >> 8), (byte)height, (byte)(width >> 8), (byte)width, 0x01, 0x01, 0x11, 0x00 });
            foreach (byte table in new byte[] { 0x00, 0x10 })
            {
                j.AddRange(new byte[] { 0xFF, 0xC4, 0x00, 0x14, table, 0x01 });
                j.AddRange(new byte[16]);
            }
            j.AddRange(new byte[] { 0xFF, 0xDA, 0x00, 0x08, 0x01, 0x01, 0x00, 0x00, 0x3F, 0x00 });
            int bits = 2 * ((width + 7) / 8) * ((height + 7) / 8);
            j.AddRange(new byte[bits / 8]);
            if (bits % 8 != 0) j.Add((byte)(0xFF >> (bits % 8)));
            j.AddRange(new byte[] { 0xFF, 0xD9 });
            return j.ToArray();
        }

        /// <summary>A photo file on the test machine, handed to the phone's camera or gallery.</summary>
        static string PhotoFile(int width, int height)
        {
            string file = Path.Combine(Path.GetTempPath(), "oro-photo-" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllBytes(file, Jpeg(width, height));
            return file;
        }

        string NewOrder()
        {
            Login();
            return Run("pick left_drawer Norder3");
        }

        string TakePhoto(string file)
        {
            Run("tap imagewp");
            return Run("photo " + file);
        }

        [Fact]
        public void APhotoFromTheCameraOrTheGalleryShowsInTheImageView()
        {
            Assert.Contains("ImageView imageView1 [no image]", NewOrder());
            string screen = TakePhoto(PhotoFile(160, 120));
            Assert.Matches(@"ImageView imageView1 \[bitmap \d+x\d+\]", screen);
            string shown = Regex.Match(screen, @"imageView1 \[bitmap (\d+x\d+)\]").Groups[1].Value;

            Run("tap browseimage");
            screen = Run("photo " + PhotoFile(120, 160));
            Assert.Matches(@"ImageView imageView1 \[bitmap \d+x\d+\]", screen);
            Assert.DoesNotContain("imageView1 [bitmap " + shown + "]", screen);
        }

        [Fact]
        public void CreateOrderUploadsThePhotoWithTheOrder()
        {
            NewOrder();
            string file = PhotoFile(160, 120);
            TakePhoto(file);
            Run("pick distname Kanchan Wholesale");
            Run("type piece 2");
            Run("type weight 12");
            Run("type carat 22");
            Run("type remarks ring");
            string screen = Run("tap ncreate");

            var order = Server.Store.Orders.Last();
            Assert.Contains("Order Created Successfully", screen);
            Assert.Contains("OrderId :" + order.OrderId, screen);
            Assert.Contains("Checkcode : " + order.CheckCode, screen);
            Assert.Equal(("RET001", "DIS002", "Stock", "2", "12", "22", "ring"), (order.RETCID, order.DISTCID, order.OrderType, order.Pcs, order.Wt, order.Carat, order.strComments));
            Assert.Equal(File.ReadAllBytes(file), order.Image);
            using (var http = new HttpClient())
                Assert.Equal(order.Image, http.GetByteArrayAsync(Server.Url + "/GetDesignImage.aspx?OrderId=" + order.OrderId + "&HEIGHT=100&WIDTH=100").Result);
        }

        [Fact]
        public void EachCheckAnswersWithItsMessageAndSendsNothing()
        {
            NewOrder();
            int orders = Server.Store.Orders.Count;
            foreach (var (command, message) in new[] {
                ("type distname ", "Please Select Distributor/Retailer"),
                ("type distname Nobody", "Please Select Valid Distributor/Retailer"),
                ("pick distname Rich Gold Distributors", "No Image is selected"),
                ("type piece two", "Pieces must be a number."),
                ("type piece 2", "Weight must be a number."),
                ("type carat 21", "Karat must be either 18,22,23 or 24.") })
            {
                Run(command);
                if (command == "type piece two") { TakePhoto(PhotoFile(160, 120)); Run("pick distname Rich Gold Distributors"); }
                if (command == "type piece 2") Run("type weight 1.5");
                if (command == "type carat 21") Run("type weight 12");
                Assert.Contains("-- dialog \"ORO\" --\n   " + message + "\n", Run("tap pgLbl"));
                Run("back");
            }
            Assert.Contains("EditText carat \"22\"", Run("screen"));
            Assert.Equal(orders, Server.Store.Orders.Count);
        }

        [Fact]
        public void OkOnTheSuccessDialogClearsTheForm()
        {
            NewOrder();
            TakePhoto(PhotoFile(160, 120));
            Run("type remarks ring");
            Run("type carat 22");
            Run("tap ncreate");
            string screen = Run("button OK");
            Assert.Contains("AutoCompleteTextView distname \"\" hint \"Client\"", screen);
            Assert.Contains("EditText remarks \"\" hint \"Remarks\"", screen);
            Assert.Contains("ImageView imageView1 [no image]", screen);
            Assert.DoesNotContain("-- dialog", screen);
        }

        [Fact]
        public void AfterASaveAValidationMessageLeavesTheFormAsItIs()
        {
            NewOrder();
            TakePhoto(PhotoFile(160, 120));
            Run("type carat 22");
            Run("tap ncreate");
            Run("button OK");
            TakePhoto(PhotoFile(160, 120));
            Run("pick distname Rich Gold Distributors");
            Run("type piece two");
            string screen = Run("tap ncreate");
            Assert.Contains("-- dialog \"ORO\" --\n   Pieces must be a number.\n", screen);
            Assert.DoesNotContain("buttons:", screen);
            screen = Run("back");
            Assert.Contains("imageView1 [bitmap", screen);
            Assert.Contains("distname \"Rich Gold Distributors\"", screen);
        }

        [Fact]
        public void RemarksWithAnAmpersandAndSpacesReachTheOrderWhole()
        {
            NewOrder();
            TakePhoto(PhotoFile(160, 120));
            Run("type carat 22");
            Run("type remarks ring & chain");
            Assert.Contains("Order Created Successfully", Run("tap ncreate"));
            Assert.Equal("ring & chain", Server.Store.Orders.Last().strComments);
        }

        [Fact]
        public void AServerThatCannotBeReachedIsReportedWhenTheFormOpens()
        {
            Login();
            Server.Dispose();
            string screen = Run("pick left_drawer Norder3");
            Assert.Contains("== New Order (Norder3) ==", screen);
            Assert.Contains("-- dialog \"ORO\" --", screen);
        }

        [Fact]
        public void AServerThatCannotBeReachedIsReportedWhenCreatingTheOrder()
        {
            NewOrder();
            TakePhoto(PhotoFile(160, 120));
            Run("type carat 22");
            Server.Dispose();
            string screen = Run("tap ncreate");
            Assert.Contains("-- dialog \"ORO\" --", screen);
            Assert.DoesNotContain("Order Created Successfully", screen);
        }
    }
}
