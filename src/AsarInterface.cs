namespace AsarCLR
{
    public struct Asardefine
    {
        public string Name;
        /// the value of Define
        public string Contents;
    };

    public struct Asarlabel
    {
        /// Name of Label
        public string Name;
        /// The Location which the Label has in the ROM.
        public int Location;
    };

    public struct Asarerror
    {
        /// The whole message: file, line and text.
        public string Fullerrdata;
    };
}
