namespace ClassLibraryHelp.WebServiceHelp {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetHelpListCompletedEventHandler(object sender, GetHelpListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DownloadBlockCompletedEventHandler(object sender, DownloadBlockCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void DeleteHelpfileCompletedEventHandler(object sender, DeleteHelpfileCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void UpdateHelpfileCompletedEventHandler(object sender, UpdateHelpfileCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void InsertHelpfileCompletedEventHandler(object sender, InsertHelpfileCompletedEventArgs e);
}
