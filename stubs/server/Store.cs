// Stands in for the company's ASP.NET server: the data it keeps and its rules
// (written from the app's calls, not copied from the real server).
using System.Globalization;
using System.Text.Json;

namespace ZenmeLix.Server
{
    public class User { public string UserName, Password, CID, IsWhite = "1"; public bool Reg; }
    public class Client { public string CID, Company, CType, Chain; public int CityId; public List<string> Links = new List<string>(); }
    public class Person { public int PersonId, CityId; public string CID, FN, LN, Designation, ISD, Mobile, Email, DOB; }
    public class Karat { public int Id; public string Carat, Stamp, Purity, IsDefault = "0"; }
    public class Design { public int Id, Pieces, CaratId, MetalId, BrandId, Year; public string No, PC; public decimal Towt, Width; }
    public class StockItem { public int Id, DesignId, Pieces; public string CID; public decimal Towt; }
    public class WishList { public int WLID, IsViewed; public string Owner, WLName, WLDate; public List<int> Designs = new List<int>(); }
    public class Pending { public string Otp, Mobile, UserName; }
    public class Order
    {
        public int OrderId, IsViewed, StockId;
        public string CheckCode, Owner, RETCID, DISTCID, OrderType, DesignCode, OrderDate, DueDate, Wt, Pcs, Size, Carat, Refcode,
            strComments, PC, ActualWt, Colouren;
        public byte[] Image;
    }

    /// <summary>Everything the server keeps, loaded from seed.json; the rules the endpoints share.</summary>
    public class Store
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public List<User> Users;
        public List<Client> Clients;
        public List<Person> Persons;
        public Dictionary<string, string> Imei;
        public Dictionary<string, Pending> Otps = new Dictionary<string, Pending>();
        public List<string> OrderTypes, Sizes, Metals, Brands, IsdCodes, Cities;
        public List<Karat> Carats;
        public List<string> Stock, Designs;
        public List<Design> DesignList = new List<Design>();
        public List<StockItem> StockList = new List<StockItem>();
        public List<WishList> WishLists;
        public List<Order> Orders;

        public static Store Load(string path = null)
        {
            path ??= Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location), "seed.json");
            if (!File.Exists(path)) path = Path.Combine(AppContext.BaseDirectory, "seed.json");
            var opt = new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            var s = JsonSerializer.Deserialize<Store>(File.ReadAllText(path), opt);
            foreach (var r in s.Designs.Select(x => x.Split(' ')))
                s.DesignList.Add(new Design { Id = I(r[0]), No = r[1], Pieces = I(r[2]), Towt = D(r[3]), Width = D(r[4]), PC = r[5],
                    CaratId = I(r[6]), MetalId = I(r[7]), BrandId = I(r[8]), Year = I(r[9]) });
            foreach (var r in s.Stock.Select(x => x.Split(' ')))
                s.StockList.Add(new StockItem { Id = I(r[0]), CID = r[1], DesignId = I(r[2]), Pieces = I(r[3]), Towt = D(r[4]) });
            return s;
        }

        static int I(string v) => int.Parse(v, Inv);
        static decimal D(string v) => decimal.Parse(v, Inv);
        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        public User Login(string name, string password) =>
            Users.FirstOrDefault(u => !u.Reg && Same(u.UserName, name) && u.Password == password && password != "");
        public User UserByName(string name) => Users.FirstOrDefault(u => Same(u.UserName, name));
        public Client ClientOf(string cid) => Clients.FirstOrDefault(c => Same(c.CID, cid));
        public bool IsRetailer(User u) => Same(ClientOf(u.CID)?.Chain, "retailer");
        public Design DesignById(int id) => DesignList.FirstOrDefault(d => d.Id == id);
        public Design DesignByNo(string no) => DesignList.FirstOrDefault(d => Same(d.No, no));
        /// <summary>designid first, then designno (the app sends designids where it says DesignNo).</summary>
        public Design DesignByIdOrNo(string v) => (int.TryParse(v, out int id) ? DesignById(id) : null) ?? DesignByNo(v);
        public string CaratText(int id) => Carats.FirstOrDefault(c => c.Id == id)?.Carat ?? "";
        public IEnumerable<WishList> ListsOf(User u) => WishLists.Where(w => Same(w.Owner, u.UserName));
        public WishList ListOf(User u, string wlid) => ListsOf(u).FirstOrDefault(w => w.WLID.ToString(Inv) == wlid);
        public bool IsWish(User u, int designId) => ListsOf(u).Any(w => w.Designs.Contains(designId));

        /// <summary>Distributors of a retailer (in link order), retailers of a distributor.</summary>
        public List<Client> Counterparts(Client c)
        {
            if (c == null) return new List<Client>();
            if (Same(c.Chain, "retailer")) return c.Links.Select(ClientOf).Where(x => x != null).ToList();
            return Clients.Where(x => Same(x.Chain, "retailer") && x.Links.Any(l => Same(l, c.CID))).ToList();
        }

        /// <summary>The distributors whose stock a user sees: a retailer's linked ones, a distributor itself.</summary>
        public List<Client> DistributorsOf(User u)
        {
            var c = ClientOf(u.CID);
            return c == null ? new List<Client>() : Same(c.Chain, "retailer") ? Counterparts(c) : new List<Client> { c };
        }

        int lastWlid;

        public WishList NewList(User u, string name, string date)
        {
            lastWlid = Math.Max(lastWlid, WishLists.Select(x => x.WLID).DefaultIfEmpty(0).Max()) + 1; // ids of deleted lists are not reused
            var w = new WishList { WLID = lastWlid, Owner = u.UserName, WLName = name, WLDate = date };
            WishLists.Add(w);
            return w;
        }

        public Order NewOrder(User u, Func<string, string> q)
        {
            bool ret = IsRetailer(u);
            var o = new Order
            {
                OrderId = Orders.Select(x => x.OrderId).DefaultIfEmpty(100000).Max() + 1,
                CheckCode = new string(Enumerable.Range(0, 6).Select(_ => "ABCDEFGHIJKLMNPQRSTUVWXYZ23456789"[Random.Shared.Next(33)]).ToArray()),
                Owner = u.UserName, RETCID = q("RETCID"), DISTCID = q("DISTCID"), OrderType = q("OTEXT"), DesignCode = q("DesignCode"),
                OrderDate = ((ParseDate(q("OrderDate")) ?? DateTime.Today) + DateTime.Now.TimeOfDay).ToString("yyyy-MM-ddTHH:mm:ss", Inv),
                DueDate = (ParseDate(q("DueDate")) ?? DateTime.Today).ToString("dd/MMM/yyyy", Inv), Wt = q("Wt"), Pcs = q("Pcs"), Size = q("Size"),
                Carat = q("CaratTxt"), Refcode = q("Refcode"), strComments = q("ChkComments"), Colouren = ""
            };
            if (o.RETCID == "" && ret) o.RETCID = u.CID;
            if (o.DISTCID == "" && !ret) o.DISTCID = u.CID;
            o.PC = DesignByNo(o.DesignCode)?.PC ?? "";
            o.ActualWt = o.Wt;
            Orders.Add(o);
            return o;
        }

        /// <summary>dd/MMM/yyyy with '/', '-' or '.', English months; null when it does not parse.</summary>
        public static DateTime? ParseDate(string s)
        {
            s = s.Replace('-', '/').Replace('.', '/').Replace("Sept", "Sep", StringComparison.OrdinalIgnoreCase);
            return DateTime.TryParseExact(s, new[] { "d/MMM/yyyy", "d/MMMM/yyyy", "d/M/yyyy", "yyyy/M/d" }, Inv, DateTimeStyles.None, out var d)
                ? d.Date : null;
        }

        /// <summary>Contact person whose mobile is the given digits, alone or after its ISD code.</summary>
        public Person PersonByMobile(string digits) =>
            digits == "" ? null : Persons.FirstOrDefault(p => p.Mobile == digits || p.ISD + p.Mobile == digits);
    }
}
