/*
 * Serializable records describe acquirers, each holding issuers that in turn hold card BIN ranges,
 * and static helpers search that tree. FindAcquirerByCardNumber walks every acquirer, issuer and
 * card, keeping each combination whose padded BIN range holds the card number and whose acquirer
 * allows the transaction type. SelectAcquirer lists every acquirer through AllAcquirers and asks
 * the user with a form only when there is not exactly one. Both list builders create the by-ref
 * result list when it is null and clear it otherwise, so callers may pass either.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace SolveRo
{
    [Serializable()]
    public class CardRecord
    {
        public int CRID;
        public string CardName;
        /// <summary>
        /// Prefix of the range, padded per card number with '0' here and '9' for BINHigh during
        /// matching.
        /// </summary>
        public string BINLow;
        public string BINHigh;
    }

    [Serializable()]
    public class IssuerRecord
    {
        public int ISID;
        public string ISName;
        public bool TAX2;
        public bool TAX1;
        public bool TIP;
        public double MaxTaxPercentaje;
        public double Tax1Discount;
        public int ManualEntry;
        public bool Cash;
        public bool CashBack;
        public bool ValidateExpDate;
        /// <summary>
        /// Enumerated without null checks while matching card numbers.
        /// </summary>
        public CardRecord[] Cards;
    }

    [Serializable()]
    public class AcquirerRecord
    {
        public string AQName;
        public int AQID;
        public string MERID;
        public string TERID;
        public string NII;
        public string IPAddress;
        public int Port;
        public string SecIPAddress;
        public int SecPort;
        public int TimeOutSecs;
        public string CurrencySymbol;
        public string LoyaltySymbol;
        public string CashBackSymbol;
        /// <summary>
        /// Holds one character per allowed transaction type; matching looks up the type character
        /// in this string.
        /// </summary>
        public string EnabledTransaction;

        public IssuerRecord[] Issuers;
    }

    public static class AcquirerUtils
    {
        /// <summary>
        /// Returns true when at least one acquirer, issuer and card triple matched; one card number
        /// can match several triples.
        /// </summary>
        public static bool FindAcquirerByCardNumber(string CardNumber, ref AcquirerRecord[] Acquirers, ref List<ValidAcquirerClass>Result, char TTYPE)
        {
            string L, H;
            int size;

            if (Result == null)
                Result = new List<ValidAcquirerClass>();
            else
                Result.Clear();

            L = "";
            H = "";
            size = 0;
            ValidAcquirerClass ElementAux;
            // Hay que sacar el IIN y seleccionar el issuer
            foreach (AcquirerRecord AQ in Acquirers)
            {
                foreach (IssuerRecord ISSUER in AQ.Issuers)
                {
                    foreach (CardRecord CARD in ISSUER.Cards)
                    {
                        // Padding to the card number's length makes both bounds the same length as
                        // the number, so comparing the strings orders them like the numbers.
                        size = CardNumber.Length;

                        // Example: card "4512345678901234" with BINLow "45" and BINHigh "46" gives
                        // bounds "4500000000000000" and "4699999999999999", so it matches.
                        L = CARD.BINLow.PadRight(size, '0');
                        H = CARD.BINHigh.PadRight(size, '9');

                        if ((string.Compare(CardNumber, L) >= 0) && (string.Compare(CardNumber, H) <= 0) && (AQ.EnabledTransaction.IndexOf(TTYPE) >= 0 ))
                        {
                                // Type 'Q' is accepted only when the issuer allows cash back;
                                // every other type passes this check.
                                if(((TTYPE == 'Q') && ISSUER.CashBack) || (TTYPE != 'Q'))
                                {
                                    ElementAux = new ValidAcquirerClass();
                                    ElementAux.AQRecord = AQ;
                                    ElementAux.ISRecord = ISSUER;
                                    ElementAux.CRRecord = CARD;
                                    Result.Add(ElementAux);
                                }
                        }
                    }
                }
            }
            
            if (Result.Count>0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the first acquirer with that ID, or null when none has it.
        /// </summary>
        public static AcquirerRecord FindAcquirerByID(int AQID, ref AcquirerRecord[] Acquirers)
        {
 
            foreach (AcquirerRecord AQ in Acquirers)
            {
                if (AQ.AQID == AQID)
                {
                    return AQ;
                }
            }
            return null;
        }
           
        public static bool AllAcquirers(ref AcquirerRecord[] Acquirers, ref List<ValidAcquirerClass> Result)
        {
            if (Result == null)
                Result = new List<ValidAcquirerClass>();
            else
                Result.Clear();

            ValidAcquirerClass ElementAux;
            foreach (AcquirerRecord AQ in Acquirers)
            {
                // Only the acquirer is filled in; the issuer and card fields of each entry are
                // left unset.
                ElementAux = new ValidAcquirerClass();
                ElementAux.AQRecord = AQ;
                Result.Add(ElementAux);
            }

            if (Result.Count > 0)
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// Returns the chosen acquirer's ID, 99 when the form reports 99, or -1 on cancel or an
        /// unexpected choice.
        /// </summary>
        public static int SelectAcquirer(ref AcquirerRecord[] Acquirers, bool ShowAllAcquirer=true )
        {
            int AQID=-1;
	        
            List<ValidAcquirerClass> ValidAcquirersClass_ = null;
            
            AllAcquirers(ref Acquirers, ref ValidAcquirersClass_);
            
            //Si solo hay un acquirer lo selecciono sin preguntar
	        if( ValidAcquirersClass_.Count == 1)
	        {
		        AQID = ValidAcquirersClass_[0].AQRecord.AQID;
                return AQID;
	        }
	        else
	        {
                FormSelectAcquirer SLF = new FormSelectAcquirer();

                SLF.SetAcqData(ref ValidAcquirersClass_, ShowAllAcquirer);

		        if( SLF.ShowDialog() == DialogResult.OK )
		        {
			        // The form's choice is treated as a 1-based position in the list; with a list
			        // of 99 or more entries, 99 is read as a position before the special case
			        // below is checked.
			        if( SLF.ACQResult <= ValidAcquirersClass_.Count )
			        {
				        AQID = ValidAcquirersClass_[SLF.ACQResult-1].AQRecord.AQID;
			        }
			        else if (SLF.ACQResult == 99)
			        {
				        AQID = SLF.ACQResult;
			        }
			        else
			        {
                        MessageBox.Show("Error Selecting Acquirer\n");
				        AQID = -1;
			        }
		        }	
		        else
		        {
			        AQID = -1;
		        }
	        }	

	        return AQID;
        }

        /// <summary>
        /// The acquirer output is written as soon as an ID matches, even if no issuer matches, so a
        /// false result can still leave it changed.
        /// </summary>
        public static bool SetAQData (ref AcquirerRecord AQPtr, ref IssuerRecord ISPtr, int AQID, int ISID, ref AcquirerRecord[] Acquirers)
        {
	        foreach (AcquirerRecord AQ in Acquirers)
	        {
                if (AQ.AQID == AQID)
		        {
                    AQPtr = AQ;
                    foreach(IssuerRecord ISSUER in AQ.Issuers)
			        {
                        if (ISSUER.ISID == ISID)
                        {
                            ISPtr = ISSUER;
                            return true;
                        }
                    }
                }
            }
	
	        return false;
        } 
    }
}
