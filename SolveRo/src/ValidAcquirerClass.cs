/*
 * Holds an acquirer, issuer and card record together as public fields.
 */
namespace SolveRo
{
    public class ValidAcquirerClass
    {
        public AcquirerRecord AQRecord;
        public IssuerRecord ISRecord;
        public CardRecord CRRecord;
    }
}
