namespace BodyTest {
    /// <summary>
    /// Plain mutable record pairing four integer fields with one string result.
    /// </summary>
    public class PJTestResultRow {
        public int CSex;
        public int CBMI;
        public int CTBF;
        public int CSM;
        public string FResult;
    }
}
