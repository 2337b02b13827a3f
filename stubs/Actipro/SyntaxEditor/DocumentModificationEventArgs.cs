// Stand-in for the Actipro SyntaxEditor DocumentModificationEventArgs: raised with DocumentTextChanged after the text changed.
using System;

namespace ActiproSoftware.SyntaxEditor
{
    public class DocumentModificationEventArgs : EventArgs
    {
    }
}
