namespace PrinoVex.Gadgets 
{
    public enum Choice
    {
        YESNO,YES,NO,OK
    }

}
