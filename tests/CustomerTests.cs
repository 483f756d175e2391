/*
 * Tests T_Customer end to end. One test registers a customer through LocalDb and reads every field
 * back, then changes it with UpdateCustomer from edited DataTable rows. It also checks that a
 * failed insert or update throws and leaves the stored name as it was, and covers ExistsUser and
 * GetNewUserInterID. Two helpers are checked with worked numbers: MakeSmallImg, fed a PNG built in
 * memory, and GetFullAge.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Customer;
using Xunit;

namespace Tests
{
    public class CustomerTests
    {
        [Fact]
        public void RegisterChangeAndLoadACustomer()
        {
            byte[] photo = { 1, 2, 3, 4 };
            // A birthday one day short of 30 years ago must give a full age of 29, since the
            // thirtieth birthday is still tomorrow.
            DateTime birthday = DateTime.Today.AddYears(-30).AddDays(1);
            T_Customer c = LocalDb.Register("cust1", 1, 2, birthday, photo);
            Assert.Equal("CUST1", c.FLogAccount);
            Assert.Equal("Name cust1", c.FName);
            Assert.Equal(1, c.FSexType);
            Assert.Equal(2, c.FManType);
            Assert.Equal("W", c.FManTypeName);
            Assert.Equal(70.5m, c.FWeight);
            Assert.Equal(172.3m, c.FHeight);
            Assert.Equal(birthday, c.FBirthday);
            Assert.Equal(29, c.FAge);
            Assert.Equal("42", c.FCardID);
            Assert.Equal(1.25m, c.FKFactor);
            Assert.Equal(photo, c.FPhoto);
            Assert.Equal("M1", c.FMachine);
            Assert.Equal(1, c.FISUser);
            Assert.False(c.FDisable);

            DataTable user = c.GetUser("cust1");
            DataTable cust = c.GetCustomer("cust1");
            cust.Rows[0]["FName"] = "Changed";
            cust.Rows[0]["FManType"] = 1;
            user.Rows[0]["FPSW"] = "new";
            // The update reads the edited DataRowViews, so the new name, FManType 1 (shown as E),
            // the password and the photo all come back through a fresh T_Customer.
            c.UpdateCustomer(user.DefaultView[0], cust.DefaultView[0], new byte[] { 9 });
            c = new T_Customer("CUST1");
            Assert.Equal("Changed", c.FName);
            Assert.Equal("E", c.FManTypeName);
            Assert.Equal(new byte[] { 9 }, c.FPhoto);
            Assert.Equal("new", c.GetUser("cust1").Rows[0]["FPSW"]);

            // 数据库出错（重复的客户、过长的姓名）时回滚并告知调用者
            Assert.ThrowsAny<Exception>(() => c.InsertCustomer(user.DefaultView[0], cust.DefaultView[0], new byte[0]));
            cust.Rows[0]["FName"] = new string('张', 20);
            Assert.ThrowsAny<Exception>(() => c.UpdateCustomer(user.DefaultView[0], cust.DefaultView[0], new byte[0]));
            Assert.Equal("Changed", new T_Customer("CUST1").FName);

            Assert.True(c.ExistsUser("cust1", -1));
            // The second argument of ExistsUser excludes a customer by FInterID, so an account
            // does not clash with its own record, while -1 excludes nothing here.
            Assert.False(c.ExistsUser("cust1", c.FInterID));
            Assert.False(c.ExistsUser("nobody", -1));
            Assert.Equal(0, c.GetUser("nobody").Rows.Count);
            Assert.True(c.GetNewUserInterID() > c.FInterID);
        }

        [Fact]
        public void MakeSmallImgKeepsProportionsWithinTheBox()
        {
            T_Customer c = new T_Customer();
            // Scaling 400×200 into a 100×100 box uses the limiting factor 0.25, giving 100×50, and
            // 150×300 scales by one third to 50×100. An image already inside the box, such as
            // 40×30, keeps its size rather than being enlarged.
            Size wide = Shrink(c, 400, 200, 100, 100);
            Assert.Equal(new Size(100, 50), wide);
            Size tall = Shrink(c, 150, 300, 100, 100);
            Assert.Equal(new Size(50, 100), tall);
            Size small = Shrink(c, 40, 30, 100, 100);
            Assert.Equal(new Size(40, 30), small);
        }

        /// <summary>
        /// Builds a blank PNG of the requested size in memory. Both streams are rewound, because
        /// MakeSmallImg and Image.FromStream read from the current position. Returns the size of
        /// the image that MakeSmallImg wrote.
        /// </summary>
        static Size Shrink(T_Customer c, int w, int h, double tw, double th)
        {
            MemoryStream input = new MemoryStream();
            using (Bitmap bmp = new Bitmap(w, h)) bmp.Save(input, ImageFormat.Png);
            input.Position = 0;
            MemoryStream output = new MemoryStream();
            c.MakeSmallImg(input, output, tw, th);
            output.Position = 0;
            using (Image img = Image.FromStream(output)) return img.Size;
        }

        [Fact]
        public void GetFullAgeCountsCompletedYears()
        {
            T_Customer c = new T_Customer();
            // Only completed years count: the day before the birthday, or any earlier date in that
            // year, still gives 29, and the birthday itself or any later date gives 30.
            Assert.Equal(30, c.GetFullAge(new DateTime(1990, 6, 15), new DateTime(2020, 6, 15)));
            Assert.Equal(29, c.GetFullAge(new DateTime(1990, 6, 15), new DateTime(2020, 6, 14)));
            Assert.Equal(29, c.GetFullAge(new DateTime(1990, 6, 15), new DateTime(2020, 5, 30)));
            Assert.Equal(30, c.GetFullAge(new DateTime(1990, 6, 15), new DateTime(2020, 7, 1)));
        }
    }
}
