namespace Chasing_Styx
{
    //The states of the text box: off, treasure message, vendor talk, Charon's talk, closing line
    static class TextBoxState
    {
        public const int Off = 0;
        public const int Treasure = 1;
        public const int Vendor = 2;
        public const int Charon = 3;
        public const int AfterMenu = 4;
    }
}
