namespace Chasing_Styx
{
    //The states of the text box: off, treasure message, vendor talk, Charon's talk, closing line
    static class TextBoxState
    {
        public const int Off = 0;
    }
}
