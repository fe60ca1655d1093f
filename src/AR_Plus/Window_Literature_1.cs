namespace AR_Plus
{
    public class Window_Literature_1 : Window_Literature
    {
        public Window_Literature_1(MainWindow mainWindow) : base(mainWindow)
        {
        }
    }
}
