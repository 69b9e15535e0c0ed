/*
 * Console entry point that creates a PrintServiceLORLENEX, calls ExcuteJobCommand once, and
 * ignores args.
 */
using NORVATIA.Jobs.Print.LORLENEX;


namespace NORVATIA.Jobs.TestProjects {
    class Program {

        static void Main(string[] args) {
            PrintServiceLORLENEX prjob = new PrintServiceLORLENEX();
            prjob.ExcuteJobCommand();
        }
    }

}
