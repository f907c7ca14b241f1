/*
 * Checks CardValidator on brand, length and check digit, and checks that an expired card is
 * refused before any host request.
 */
using SolveRo;
using Xunit;

namespace Tests.SolveRo
{
    [Collection("SolveRo")]
    public class CardCheckTests
    {
        /// <summary>
        /// Spaces and dashes inside the number are accepted. 4111111111111112 differs from a valid
        /// number only in its last digit, 41111111111111111 has 17 digits, and a Visa number
        /// checked as MasterCard fails.
        /// </summary>
        [Theory]
        [InlineData(CardType.Visa, "4111 1111 1111 1111", true)]
        [InlineData(CardType.Visa, "4222222222222", true)]
        [InlineData(CardType.MasterCard, "5500-0000-0000-0004", true)]
        [InlineData(CardType.AmericanExpress, "378282246310005", true)]
        [InlineData(CardType.DinersClub, "30569309025904", true)]
        [InlineData(CardType.Visa, "4111111111111112", false)]
        [InlineData(CardType.Visa, "41111111111111111", false)]
        [InlineData(CardType.MasterCard, "4111111111111111", false)]
        [InlineData(CardType.DinersClub, "30669309025904", false)]
        public void CardValidatorChecksBrandLengthAndCheckDigit(object brand, string number, bool valid)
        {
            // The brand arrives as object in the InlineData and is cast back to CardType.
            Assert.Equal(valid, CardValidator.Validate((CardType)brand, number));
        }

        [Fact]
        public void ExpiredCardIsRefusedBeforeTheHost()
        {
            using (Terminal terminal = new Terminal("0004"))
            {
                string masked = "", autId = "";
                bool approved = false;

                // The expiry "1220" is already past, so the terminal refuses the sale.
                Assert.False(terminal.Transaction("S", 10.00, "4111111111111111", "1220", ref masked, ref autId, ref approved));

                // A single message and an empty journal show that nothing reached the host or was
                // journaled.
                Assert.Equal("EXPIRED CARD", Assert.Single(terminal.Shown));
                Assert.Empty(terminal.Journal());
            }
        }
    }
}
