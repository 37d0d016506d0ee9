namespace openxmlapi
{
    /// <summary>The API as its callers see it: one pointer to the function table.</summary>
    internal unsafe struct IOpenXMLAPI
    {
        /// <summary>
        /// Must stay the only field, so the table pointer sits at offset 0 of every object that
        /// embeds this struct.
        /// </summary>
        public Vtbl* vtbl;

        internal struct Vtbl
        {
            public delegate*<IOpenXMLAPI*, char*, int> LoadWordDocument;
            public delegate*<IOpenXMLAPI*, char*, int> LoadPresentation;
            public delegate*<IOpenXMLAPI*, double*, double*, int> GetPageSize;
            public delegate*<IOpenXMLAPI*, XMLDrawingInterface*, int, int> DrawPage;
            public delegate*<IOpenXMLAPI*, void> Release;
        }
    }

    /// <summary>The object behind IOpenXMLAPI (24 bytes, as Module1.CreateOpenXMLAPI allocates): the table and the two document holders.</summary>
    internal struct OpenXMLAPI
    {
        /// <summary>
        /// First field, so an IOpenXMLAPI* handed to a table function is also the address of its
        /// OpenXMLAPI.
        /// </summary>
        public IOpenXMLAPI @base;
        public msclr.auto_gcroot_XMLPptRef ppt;
        public msclr.auto_gcroot_XMLWordRef word;
    }
}
