using Xunit;

namespace InvPost.Tests {
    public class FitsCollectionTests {
        [Fact]
        public void HoldsItemsByCaseInsensitiveKeyAndInInsertionOrder() {
            var c = new FitsCollection<int>();
            int one = 1, two = 2;
            c.AddItem("Apple", ref one);
            c["b"] = 1;
            c["c"] = 5;
            c.AddItem("APPLE", ref two);

            Assert.Equal(1, c["apple"]);
            Assert.Equal(5, c["C"]);
            Assert.Equal(new[] { 1, 1, 5 }, new[] { c[0], c[1], c[2] });
            Assert.Equal(3, c.Count);
            Assert.Equal(0, c["missing"]);
            Assert.Equal(0, c[3]);
            Assert.Equal(0, c[-1]);

            // Setting a held key replaces its item in both, at its position, though "apple" holds an equal item.
            c["B"] = 7;
            Assert.Equal(7, c["b"]);
            Assert.Equal(new[] { 1, 7, 5 }, new[] { c[0], c[1], c[2] });
            Assert.Equal(3, c.Count);
        }
    }
}
