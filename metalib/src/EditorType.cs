namespace metalib
{
    using System.Reflection;

    /// <summary>
    /// Client-side editor kind of an element. The values are those of the server's
    /// MetadataServer.EditorType, so a server value converts with a plain cast:
    /// None = UnknownEditorType, DateEdit = DateEditor, MemoEdit = GridTextEditor,
    /// MemoPopUpEdit = MultyLineTextEditor, TextEdit = SingleLineTextEditor, LinkEdit = HyperlinkEditor,
    /// RadioEdit = RadioButtonEditor, CheckEdit = CheckBoxEditor, ComboEdit = ComboBoxEditor.
    /// </summary>
    [Obfuscation(Exclude=true)]
    public enum EditorType
    {
        UnknownEditorType = 0,
        DateEditor = 1,
        GridTextEditor = 2,
        MultyLineTextEditor = 3,
        SingleLineTextEditor = 4,
        HyperlinkEditor = 5,
        RadioButtonEditor = 6,
        CheckBoxEditor = 7,
        ComboBoxEditor = 8
    }
}
