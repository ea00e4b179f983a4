/*
 * Builds a modal prompt in code with a label, a text box and two buttons, shows it, and returns
 * which button closed it while handing the typed text back through value.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoBex
{
    public static class InputDialog
    {
        public static DialogResult Show(string title, string prompt, out string value, string defaultValue = "")
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = prompt;
            textBox.Text = defaultValue;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Mégsem";
            // A click on either button closes the modal form, and ShowDialog returns that button's
            // DialogResult without any click handler.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;
            label.SetBounds(9, 10, 372, 20);
            textBox.SetBounds(12, 36, 372, 23);
            buttonOk.SetBounds(228, 72, 75, 27);
            buttonCancel.SetBounds(309, 72, 75, 27);
            label.AutoSize = true;
            form.ClientSize = new Size(396, 111);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers cancel, so the keyboard gives the same results
            // as clicks.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult Eredmeny = form.ShowDialog();
            // The text is handed back whatever the result, so after cancel value still holds the
            // typed or default text.
            value = textBox.Text;
            return Eredmeny;
        }
    }
}
