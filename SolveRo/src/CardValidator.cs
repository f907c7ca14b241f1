namespace SolveRo
{
	internal sealed class CardValidator
	{
		private CardValidator()
		{
		}

		/// <summary>
		/// Returns true only when the digits fit the brand's length and prefix rules and pass the
		/// check-digit test. Spaces, dashes and other non-digit characters are skipped, so "4111
		/// 1111 1111 1111" is read as 16 digits.
		/// </summary>
		public static bool Validate(CardType cardType, string cardNumber)
		{
			// 16-byte storage for the card number digits.
			byte[] cardNumberDigits = new byte[16];
			int cardNumberLength = 0;

			// Retrieve the individual digits.
			for (int i = 0; i < cardNumber.Length; i++)
			{
				if (char.IsDigit(cardNumber, i))
				{
                    // Is our card number too long?
                    if (cardNumberLength == 16)
                        return false;

                    // The count is capped at 16 before this write, which keeps the index inside
                    // the 16-byte buffer.
                    cardNumberDigits[cardNumberLength++] = byte.Parse(cardNumber[i].ToString());
				}
			}

			// Let's check the length and the IIN against the card type.
            switch (cardType)
            {
                case CardType.MasterCard:
                    // MasterCard requires a 16-digit number and starts with 5[1-5].
                    if (cardNumberLength != 16)
                        return false;
                    if ((cardNumberDigits[0] != 5) ||
                        (cardNumberDigits[1] == 0) || (cardNumberDigits[1] > 5))
                        return false;
                    break;

                case CardType.BankCard:
                    // Canadian BankCard requires a 16-digit number and starts with 56[01].
                    if (cardNumberLength != 16)
                        return false;
                    // A third digit above 1 is refused, so only 560 and 561 pass.
                    if ((cardNumberDigits[0] != 5) || (cardNumberDigits[1] != 6) || (cardNumberDigits[2] > 1))
                        return false;
                    break;

                case CardType.Visa:
                    // Visa requires a 16- or 13-digit number starting with a 4.
                    if ((cardNumberLength != 16) && (cardNumberLength != 13))
                        return false;
                    if (cardNumberDigits[0] != 4)
                        return false;
                    break;

                case CardType.AmericanExpress:
                    // American Express requires a 15-digit number starting with 3[47].
                    if (cardNumberLength != 15)
                        return false;
                    if ((cardNumberDigits[0] != 3) || ((cardNumberDigits[1] != 4) && (cardNumberDigits[1] != 7)))
                        return false;
                    break;

                case CardType.Discover:
                    // Discover requires a 16-digit number starting with 6011.
                    if (cardNumberLength != 16)
                        return false;
                    if ((cardNumberDigits[0] != 6) || (cardNumberDigits[1] != 0) ||
                        (cardNumberDigits[2] != 1) || (cardNumberDigits[3] != 1))
                        return false;
                    break;
                case CardType.DinersClub:
                    // Diners Club requires a 14-digit number starting with (36,38,[300-305]).
                    if (cardNumberLength != 14)
                        return false;
                    // The second digit must be 0, 6 or 8, and after a 0 the third digit may be at
                    // most 5, which gives the prefixes 300-305, 36 and 38.
                    if ((cardNumberDigits[0] != 3) ||
                        ((cardNumberDigits[1] != 0) && (cardNumberDigits[1] != 6) && (cardNumberDigits[1] != 8))
                        || ((cardNumberDigits[1] == 0) && (cardNumberDigits[2] > 5)))
                        return false;
                    break;

                case CardType.JCB:
                    // JCB requires a 16- or 15-digit number starting with 35.
                    if ((cardNumberLength != 16) && (cardNumberLength != 15))
                        return false;
                    if ((cardNumberDigits[0] != 3) || (cardNumberDigits[1] != 5))
                        return false;
                    break;
            }

            // Now let's pass through the card number using the modulus-10 algorithm.
            int sum = 0;
            for (int i = cardNumberLength - 1; i >= 0; i--)
            {
                // Comparing index parity with length parity doubles every second digit counting
                // from the rightmost. With 16 digits, index 15 is added as is and index 14 is
                // doubled; with 15 digits, index 13 is doubled.
                if ((i % 2) == (cardNumberLength % 2))
                {
                    // Every second digit from the right is doubled and its digits added up.
                    int digit = cardNumberDigits[i] * 2;
                    // Splitting a doubled digit into tens and units keeps each term in 0..9; for
                    // example, 7 doubles to 14 and adds 1 + 4 = 5.
                    sum += (digit / 10) + (digit % 10);
                }
                else
                {
                    // The remaining digits are added.
                    sum += cardNumberDigits[i];
                }
            }

            // A total that is a multiple of 10 means the final check digit is consistent with the
            // rest.
            return (sum % 10 == 0);
        }
	}
}
