/*
 * Plain holder of one record's values in public fields: two integers and nine doubles, with FBMI
 * stored as given rather than computed here.
 */
namespace BodyTest {
    public class TestItemValue {
        public int FSex;
        public int FAge;
        public double FWeight;
        public double FHeight;
        public double FBMI;
        public double FTBF;
        public double FTBW;
        public double FVFI;
        public double FBMR;
        public double FBMC;
        public double FSM;
    }
}
