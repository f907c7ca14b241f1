/*
 * Checks that buy and query tokens verify against the data they were made from and fail once any
 * part changes. The time stamp each token is made with is returned through a ref argument and must
 * be passed back for verification.
 */
using ObraVio.Security;
using Xunit;

namespace Tests.Security
{
    public class TokenValidationTests
    {
        [Fact]
        public void BuyTokenIsVerifiedAndATamperedOneRefused()
        {
            var buy = new TokenValidation.BuyTokenObject { Seed = TokenValidation.CreateSeed("cliente-1"), ReloadID = "R-100", Amount = "2500.00" };
            // Starts empty. BuyToken fills it through the ref argument, and the first assertion
            // checks that it did.
            string time = "";

            string token = TokenValidation.BuyToken(buy, ref time);

            Assert.NotEqual("", time);
            Assert.True(TokenValidation.isAuthorizedBuy(buy.Seed, buy.ReloadID, buy.Amount, time, token));
            // The same token with a different amount must be refused.
            Assert.False(TokenValidation.isAuthorizedBuy(buy.Seed, buy.ReloadID, "9500.00", time, token));
            // Swaps the first character for a different letter, so exactly one character of the
            // token changes.
            Assert.False(TokenValidation.isAuthorizedBuy(buy.Seed, buy.ReloadID, buy.Amount, time, (token[0] == 'A' ? "B" : "A") + token.Substring(1)));
        }

        [Fact]
        public void QueryTokenIsVerifiedAndATamperedOneRefused()
        {
            var query = new TokenValidation.QueryTokenObject { Seed = TokenValidation.CreateSeed("cliente-1"), UserID = 7 };
            string time = "";

            string token = TokenValidation.QueryToken(query, ref time);
            // isAuthorizedQuery reads the time from the object, so the time returned by QueryToken
            // is copied in before verifying.
            query.Time = time;

            Assert.True(TokenValidation.isAuthorizedQuery(query, token, query.Seed));
            // A seed made for another client must not verify the token.
            Assert.False(TokenValidation.isAuthorizedQuery(query, token, TokenValidation.CreateSeed("cliente-2")));
        }
    }
}
