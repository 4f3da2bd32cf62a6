// Stands in for the company's ASP.NET server: the answer of every .aspx page the app calls
// (written from the app's calls, not copied from the real server; see shared/reference/server-api.md).
using System.Data;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace ZenmeLix.Server
{
    public class Answers
    {
        public const int MaxLists = 10;
        const string Decl = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
        static readonly IFormatProvider Inv = Store.Inv;
        static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);
        readonly Store s;
        readonly TextWriter log;

        public Answers(Store store, TextWriter log) { s = store; this.log = log; }

        /// <summary>The body and content type for page (lower-case file name without .aspx).</summary>
        public (byte[] Body, string Type) Handle(string page, Query q, byte[] upload)
        {
            string xml;
            try
            {
                if (page == "getdesignimage") return Image(q);
                xml = Xml(page, q, upload);
            }
            catch (Exception e) { xml = W("Error", T("Msg", e.Message)); }
            return (Utf8.GetBytes(Decl + xml), "text/xml; charset=utf-8");
        }

        string Xml(string page, Query q, byte[] upload)
        {
            switch (page)
            {
                case "getmasterdetails": return Master(q["MASTER"]);
                case "getmasterdetails_n": return MastersN(q["MASTER"]);
                case "apiregistercperson": return RegisterPerson(q);
                case "apiimeivalidator": return ImeiValidator(q);
                case "apiclientregistration": return ClientRegistration(q);
            }
            var u = s.Login(q["USERNAME"], q["PASSWORD"]);
            if (u == null) return W("Error", T("Msg", "Invalid user"));
            var c = s.ClientOf(u.CID);
            switch (page)
            {
                case "validateuser": return W("clogin", W("profile", T("cid", u.CID), T("chain", c?.Chain), T("company", c?.Company)));
                case "validate_dist_ret":
                    return W("clogin", W("Distributors", s.Counterparts(c).Select(x => W("distributor", T("cid", x.CID), T("company", x.Company)))));
                case "apidistributorlist":
                    var ds = s.DistributorsOf(u);
                    return ds.Count == 0 ? W("clogin", T("status", "No Distributor"))
                        : W("clogin", ds.Select(x => W("distributor", T("CID", x.CID), T("Name", x.Company))));
                case "getdesigndtls": return DesignDtls(u, q);
                case "apidesignlistwishlist":
                    var wl = s.ListOf(u, q["WLID"]);
                    return Records(wl?.Designs.Select(s.DesignById).Where(d => d != null).ToList() ?? new List<Design>(), q, d => true);
                case "apistockdisplay": return StockDisplay(u, q);
                case "apishowwishlist": return ShowWishLists(u, q);
                case "apisavewishlist": return SaveWishList(u, q);
                case "apisavewishlistdesign": return SaveWishListDesign(u, q);
                case "apideletedesignwishlist":
                    var dd = s.DesignByIdOrNo(q["DESIGNNO"]);
                    var dl = s.ListOf(u, q["WLID"]);
                    return dd == null || dl == null || !dl.Designs.Remove(dd.Id)
                        ? W("Error", T("Design", "Design not in wishlist")) : W("Show", T("Msg", "M1398"));
                case "apideletewishlist":
                    var del = s.ListOf(u, q["WLID"]);
                    if (del == null) return W("Error", T("Msg", "Wish list not found"));
                    s.WishLists.Remove(del);
                    return W("Show", T("Msg", "M1398"));
                case "rordera":
                    var o = s.NewOrder(u, k => q[k]);
                    if (upload != null) o.Image = upload;
                    return Success(o);
                case "apistockorder": return StockOrder(u, q);
                case "apiorderperson":
                    var seen = s.Orders.FirstOrDefault(x => x.OrderId.ToString(Inv) == q["OrderId"] && x.Owner == u.UserName);
                    if (seen == null) return W("Error", T("Msg", "Order not found"));
                    seen.IsViewed = 1;
                    return W("Show", T("Msg", "OK"));
                case "apiorderlist": return OrderList(u);
                case "apishowcpersons": return ShowPersons(q["CID"] == "" ? u.CID : q["CID"]);
            }
            return W("Error", T("Msg", "Unknown page " + page));
        }

        // ---- masters ----
        string Master(string m) => m.ToLowerInvariant() switch
        {
            "ordertype" or "mordertype" => W("clogin", Items(s.OrderTypes, "mordertype", "ordertype")),
            "msize" => W("clogin", Items(s.Sizes, "msize", "size")),
            "carat" or "mcarat" => W("clogin", CaratItems()),
            "city" => W("clogin", Items(s.Cities, "city", "name")),
            _ => W("clogin")
        };

        string MastersN(string master)
        {
            var want = master.ToUpperInvariant().Split(',', StringSplitOptions.TrimEntries).ToHashSet();
            var parts = new List<string>();
            if (want.Contains("MMETAL")) parts.Add(W("Metal", Items(s.Metals, "mmetal", "metalname")));
            if (want.Contains("MBRAND")) parts.Add(W("Brand", Items(s.Brands, "MBrand", "BrandName")));
            if (want.Contains("ISDCODE")) parts.Add(W("ICode", Items(s.IsdCodes, "mICode", "ISDCode", "CountryId")));
            if (want.Contains("MSIZE")) parts.Add(W("Size", Items(s.Sizes, "msize", "size")));
            if (want.Contains("MCARAT")) parts.Add(W("Carat", CaratItems()));
            if (want.Contains("MORDERTYPE")) parts.Add(W("OrderType", Items(s.OrderTypes, "mordertype", "ordertype")));
            return W("clogin", parts);
        }

        static IEnumerable<string> Items(List<string> list, string el, string text, string id = "id") =>
            list.Select((t, i) => W(el, T(id, i + 1), T(text, t)));

        IEnumerable<string> CaratItems() => s.Carats.Select(c => W("mcarat", T("id", c.Id), T("carat", c.Carat), T("MetalID", 1),
            T("Stamp", c.Stamp), T("CPurityPer", c.Purity), T("CPer", c.Id), T("IsDefault", c.IsDefault)));

        // ---- designs (§3) ----
        string DesignDtls(User u, Query q)
        {
            IEnumerable<Design> ds = s.DesignList;
            string part = q["DESIGN"], no = q["DESIGNNO"], pc = q["PC"];
            if (part != "") ds = ds.Where(d => d.No.Contains(part, StringComparison.OrdinalIgnoreCase));
            if (no != "") ds = ds.Where(d => string.Equals(d.No, no, StringComparison.OrdinalIgnoreCase));
            if (q.Int("PCS") is int pcs) ds = ds.Where(d => d.Pieces == pcs);
            if (q.Dec("FMWT") is decimal from) ds = ds.Where(d => d.Towt >= from);
            if (q.Dec("TOWT") is decimal to) ds = ds.Where(d => d.Towt <= to);
            if (q.Int("YEAR") is int year) ds = ds.Where(d => d.Year == year);
            if (pc != "") ds = ds.Where(d => d.PC.StartsWith(pc, StringComparison.OrdinalIgnoreCase));
            if (q.Int("MetalId") is int metal && metal != 0) ds = ds.Where(d => d.MetalId == metal);
            if (q.Int("BrandId") is int brand && brand != 0) ds = ds.Where(d => d.BrandId == brand);
            Func<Design, decimal> key = q["Sort"].ToLowerInvariant() switch
            {
                "pices" or "pieces" => d => d.Pieces, "towt" => d => d.Towt, "width" => d => d.Width, "caratid" => d => d.CaratId, _ => null
            };
            bool desc = q["SortType"].Equals("desc", StringComparison.OrdinalIgnoreCase);
            var all = (key == null ? (desc ? ds.OrderByDescending(d => d.No, StringComparer.Ordinal) : ds.OrderBy(d => d.No, StringComparer.Ordinal))
                : (desc ? ds.OrderByDescending(key) : ds.OrderBy(key)).ThenBy(d => d.No, StringComparer.Ordinal)).ToList();
            if (all.Count == 0 && no != "")
                return W("clogin", W("Design", T("designid", ""), T("designno", ""), T("pieces", ""), T("towt", ""), T("width", ""), T("pricecode", ""),
                    T("caratid", ""), T("MetalId", ""), T("TotRec", ""), T("NoOfPages", 0), T("isWish", 0)));
            return Records(all, q, d => s.IsWish(u, d.Id));
        }

        static string Records(List<Design> all, Query q, Func<Design, bool> wish) =>
            W("clogin", Page(all, q, out int pages).Select(d => Rec(d, all.Count, pages, wish(d), null)));

        string StockDisplay(User u, Query q)
        {
            var cids = q["CID"] != "" ? new List<string> { q["CID"] } : s.DistributorsOf(u).Select(c => c.CID).ToList();
            var all = cids.SelectMany(c => s.StockList.Where(i => string.Equals(i.CID, c, StringComparison.OrdinalIgnoreCase)).OrderBy(i => i.Id))
                .Where(i => s.DesignById(i.DesignId) != null).ToList();
            return W("clogin", Page(all, q, out int pages).Select(i => Rec(s.DesignById(i.DesignId), all.Count, pages, s.IsWish(u, i.DesignId), i)));
        }

        static string Rec(Design d, int tot, int pages, bool wish, StockItem st) => W("Design", T("designid", d.Id), T("designno", d.No),
            T("pieces", st?.Pieces ?? d.Pieces), T("towt", st?.Towt ?? d.Towt), T("width", d.Width), T("pricecode", d.PC), T("caratid", d.CaratId),
            T("MetalId", d.MetalId), T("TotRec", tot), T("NoOfPages", pages), st == null ? "" : T("OrderId", st.Id), T("isWish", wish ? 1 : 0));

        static List<T> Page<T>(List<T> all, Query q, out int pages)
        {
            int len = Math.Clamp(q.Int("PageLength") ?? 1, 1, 10000), no = Math.Clamp(q.Int("PageNo") ?? 1, 1, 1000000);
            pages = (all.Count + len - 1) / len;
            return all.Skip((no - 1) * len).Take(len).ToList();
        }

        // ---- wish lists ----
        string ShowWishLists(User u, Query q)
        {
            Func<WishList, object> key = q["SortName"].ToLowerInvariant() switch
            {
                "wldate" => w => w.WLDate, "totald" => w => w.Designs.Count, "wlname" => w => w.WLName, _ => w => w.WLID
            };
            var lists = s.ListsOf(u).OrderBy(w => w.WLID).ToList();
            lists = (q["SortType"].Equals("desc", StringComparison.OrdinalIgnoreCase) ? lists.OrderByDescending(key) : lists.OrderBy(key)).ToList();
            return W("Wishlist", lists.Select(w => W("List", T("WLID", w.WLID), T("WLName", w.WLName), T("WLDate", w.WLDate),
                T("TotalD", w.Designs.Count), T("IsViewed", w.IsViewed))));
        }

        string SaveWishList(User u, Query q)
        {
            string name = q["WLName"];
            if (name == "") return W("Error", T("Msg", "Wish list name is required"));
            var mine = s.ListsOf(u).ToList();
            if (mine.Any(w => string.Equals(w.WLName, name, StringComparison.OrdinalIgnoreCase))) return W("Error", T("WLID", "M1457"));
            if (mine.Count >= MaxLists) return W("Error", T("WLID", "M2397"));
            var date = Store.ParseDate(q["WLDate"]) ?? DateTime.Today;
            return W("WishList", T("WLID", s.NewList(u, name, date.ToString("yyyy-MM-dd", Inv)).WLID));
        }

        string SaveWishListDesign(User u, Query q)
        {
            var d = s.DesignByIdOrNo(q["DesignNo"]);
            string id = q["WLID"];
            var w = d == null ? null : id != "" && id != "0" ? s.ListOf(u, id)
                : s.ListsOf(u).OrderBy(x => x.WLID).LastOrDefault() ?? s.NewList(u, "My List", DateTime.Today.ToString("yyyy-MM-dd", Inv));
            if (w == null) return W("Error", T("Design", "Design not found"));
            if (w.Designs.Contains(d.Id)) return W("Error", T("Design", "M1457"));
            w.Designs.Add(d.Id);
            return W("Show", T("Msg", "M1608"));
        }

        // ---- orders ----
        static string Success(Order o) => W("cOrder", $"<Success OrderId=\"{o.OrderId}\" CheckCode=\"{o.CheckCode}\" />");

        string StockOrder(User u, Query q)
        {
            var it = s.StockList.FirstOrDefault(i => i.Id.ToString(Inv) == q["OrderId"]);
            var d = it == null ? null : s.DesignById(it.DesignId);
            if (d == null) return W("cOrder", T("Error", "Unknown stock item"));
            bool ret = s.IsRetailer(u);
            var o = s.NewOrder(u, k => k switch
            {
                "OTEXT" => "Stock", "DesignCode" => d.No, "CaratTxt" => s.CaratText(d.CaratId), "RETCID" => ret ? u.CID : "",
                "DISTCID" => q["DISTCID"] != "" ? q["DISTCID"] : it.CID, "OrderDate" => "",
                "DueDate" => DateTime.Today.AddDays(3).ToString("dd/MMM/yyyy", Inv), _ => q[k]
            });
            o.StockId = it.Id;
            return Success(o);
        }

        static readonly string[] OrderCols = { "CheckCode", "OrderId", "OrderType", "DesignCode", "DueDate", "OrderDate", "Distributer", "PC",
            "Wt", "Pcs", "Size", "Colouren", "ActualWt", "Carat", "strComments", "IsViewed" };

        string OrderList(User u)
        {
            var t = new DataTable("Table");
            foreach (var col in OrderCols) t.Columns.Add(col, typeof(string));
            foreach (var o in s.Orders.Where(x => x.Owner == u.UserName).OrderByDescending(x => x.OrderId))
                t.Rows.Add(new object[] { o.CheckCode, o.OrderId.ToString(Inv), o.OrderType, o.DesignCode, o.DueDate, o.OrderDate,
                    s.ClientOf(o.DISTCID)?.Company, o.PC, o.Wt, o.Pcs, o.Size, o.Colouren, o.ActualWt, o.Carat, o.strComments,
                    o.IsViewed.ToString(Inv) }.Select(v => v ?? "").ToArray());
            var set = new DataSet("NewDataSet");
            set.Tables.Add(t);
            var sw = new StringWriter();
            using (var xw = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
                set.WriteXml(xw, XmlWriteMode.WriteSchema);
            return sw.ToString();
        }

        // ---- registration, OTP, contact persons ----
        static string Digits(string v) => new string(v.Where(char.IsAsciiDigit).ToArray());

        string RegisterPerson(Query q)
        {
            string mob = Digits(q["Mobile"]);
            var p = s.PersonByMobile(mob);
            var u = p == null ? null : s.Users.FirstOrDefault(x => !x.Reg && string.Equals(x.CID, p.CID, StringComparison.OrdinalIgnoreCase));
            if (u == null) return W("Error", T("Status", "Mobile not registered"), T("PhoneFound", 0), T("IsWhite", 0));
            string otp = Random.Shared.Next(1000000).ToString("D6", Inv);
            s.Otps[q["IMEI"]] = new Pending { Otp = otp, Mobile = mob, UserName = u.UserName };
            lock (log) { log.WriteLine("SMS to " + mob + ": OTP " + otp); log.Flush(); }
            return W("Error", T("OTPsent", 1), T("Status", "OTP sent"), T("IsWhite", u.IsWhite));
        }

        string ImeiValidator(Query q)
        {
            string imei = q["IMEI"], otp = q["OTPNO"];
            if (otp != "")
            {
                if (!s.Otps.TryGetValue(imei, out var p)) return W("Error", T("IMEIFound", 0), T("OTPMatch", 0), T("IsWhite", 0));
                var pu = s.UserByName(p.UserName);
                if (pu == null || p.Otp != otp) return W("Error", T("OTPMatch", 0), T("IsWhite", pu?.IsWhite ?? "1"));
                s.Otps.Remove(imei);
                s.Imei[imei] = pu.UserName;
                return CLogin(pu);
            }
            var u = s.Imei.TryGetValue(imei, out var name) ? s.UserByName(name) : null;
            return u == null ? W("Error", T("IMEIFound", 0), T("IsWhite", 0)) : CLogin(u);
        }

        static string CLogin(User u) => W("cLogin", T("UserName", u.UserName), T("Password", u.Password), T("CID", u.CID), T("IsWhite", u.IsWhite));

        string ClientRegistration(Query q)
        {
            static string Status(string v) => W("Data", T("status", v));
            if (!s.Users.Any(x => x.Reg && string.Equals(x.UserName, q["USERNAME"], StringComparison.OrdinalIgnoreCase) && x.Password == q["PASSWORD"]))
                return Status("E100@Invalid registration account");
            string mob = Digits(q["MobileNo"]), isd = Digits(q["ISD"]), company = q["CompanyName"];
            if (mob == "" || company == "") return Status("E102@Company name and mobile number are required");
            if (s.PersonByMobile(mob) != null || s.PersonByMobile(isd + mob) != null || s.UserByName(isd + mob) != null)
                return Status("E101@Mobile number already registered");
            int n = s.Clients.Select(c => c.CID.StartsWith("RET") && int.TryParse(c.CID[3..], out int k) ? k : 0).DefaultIfEmpty(0).Max() + 1;
            var client = new Client { CID = "RET" + n.ToString("D3", Inv), Company = company, CType = q["CType"], Chain = "retailer", CityId = q.Int("CityId") ?? 0 };
            var dist = s.ClientOf(q["DID"]);
            if (dist != null) client.Links.Add(dist.CID);
            s.Clients.Add(client);
            var dob = Store.ParseDate(q["DOB"]);
            s.Persons.Add(new Person
            {
                PersonId = s.Persons.Select(x => x.PersonId).DefaultIfEmpty(0).Max() + 1, CID = client.CID, FN = q["FN"], LN = q["LN"],
                Designation = q["Designation"], ISD = isd, Mobile = mob, Email = q["Email"], CityId = client.CityId,
                DOB = (dob ?? new DateTime(1900, 1, 1)).ToString("dd/MMM/yyyy", Inv)
            });
            string pw = new string(Enumerable.Range(0, 8).Select(_ => "abcdefghjkmnpqrstuvwxyz23456789"[Random.Shared.Next(31)]).ToArray());
            s.Users.Add(new User { UserName = isd + mob, Password = pw, CID = client.CID, IsWhite = "1" });
            return Status("M1586@Registration successful");
        }

        string ShowPersons(string cid) => W("Data", s.Persons.Where(p => string.Equals(p.CID, cid, StringComparison.OrdinalIgnoreCase))
            .Select(p => W("Show", T("PersonId", p.PersonId), T("Name", p.FN + " " + p.LN), T("Designation", p.Designation), T("Mobile", p.Mobile),
                T("ISD", p.ISD), T("Email", p.Email), T("City", p.CityId >= 1 && p.CityId <= s.Cities.Count ? s.Cities[p.CityId - 1] : ""), T("DOB", p.DOB))));

        // ---- images ----
        (byte[], string) Image(Query q)
        {
            int w = Math.Clamp(q.Int("WIDTH") ?? 100, 16, 2048), h = Math.Clamp(q.Int("HEIGHT") ?? 100, 16, 2048);
            var o = q["OrderId"] == "" ? null : s.Orders.FirstOrDefault(x => x.OrderId.ToString(Inv) == q["OrderId"]);
            if (o?.Image != null) return (o.Image, o.Image.Length > 1 && o.Image[0] == 0xFF && o.Image[1] == 0xD8 ? "image/jpeg" : "image/png");
            var wl = s.WishLists.FirstOrDefault(x => x.WLID.ToString(Inv) == q["WLID"]);
            var d = q["DESIGNNO"] != "" ? s.DesignByIdOrNo(q["DESIGNNO"])
                : o != null ? s.DesignByNo(o.DesignCode) : wl != null && wl.Designs.Count > 0 ? s.DesignById(wl.Designs[0]) : null;
            return (Png(w, h, d != null ? (byte)170 : (byte)230), "image/png");
        }

        /// <summary>A w x h PNG of one grey level (8-bit greyscale, zlib-compressed rows).</summary>
        public static byte[] Png(int w, int h, byte grey)
        {
            var raw = new byte[(w + 1) * h];
            for (int y = 0; y < h; y++) Array.Fill(raw, grey, y * (w + 1) + 1, w);
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var ihdr = new byte[13];
            BigEndian(ihdr, 0, w);
            BigEndian(ihdr, 4, h);
            ihdr[8] = 8; // bit depth; colour type 0 (grey), deflate, filter 0, no interlace
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            var b = new byte[data.Length + 12];
            BigEndian(b, 0, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, b, 4);
            data.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < b.Length - 4; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BigEndian(b, b.Length - 4, (int)~crc);
            png.Write(b);
        }

        static void BigEndian(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

        // ---- XML text ----
        static string Esc(string v) => v.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        static string T(string name, object v)
        {
            string t = Esc(Convert.ToString(v, Inv) ?? "");
            return t == "" ? "<" + name + " />" : "<" + name + ">" + t + "</" + name + ">";
        }
        static string W(string name, IEnumerable<string> kids) => W(name, kids.ToArray());
        static string W(string name, params string[] kids)
        {
            string inner = string.Concat(kids);
            return inner == "" ? "<" + name + " />" : "<" + name + ">" + inner + "</" + name + ">";
        }
    }
}
