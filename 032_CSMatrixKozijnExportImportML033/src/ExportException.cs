/*
 * Passes its message to the base Exception and adds nothing else.
 */
using System;
using System.Windows.Forms;

class ExportException : System.Exception
{
    public ExportException(string msg) :
        base(msg)
    {

    }
}
