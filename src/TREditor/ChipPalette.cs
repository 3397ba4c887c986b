/*
 * Defines a tool window with five tabs, Tiles, Enemies, Player, Neutrals and EventBox, none of
 * which holds controls of its own. Of the wired handlers, only the Tiles tab's paint handler does
 * any work, by calling update. When the user closes the window it is hidden, not disposed. The
 * constructor disposes the form if setup throws, and Dispose releases the designer container
 * before the base form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

   namespace TREditor
    {

    
    public partial class ChipPalette : System.Windows.Forms.Form
      
    {
      protected ArrayList chipList;
      private System.Windows.Forms.TabPage tabPage3;
      private System.Windows.Forms.TabPage tabPage4;
      private System.Windows.Forms.TabPage tabPage5;
      protected int selectedIndex;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPage1;
      private System.Windows.Forms.TabPage tabPage2;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components;

      public ChipPalette()
      {
       //
       // Required for Windows Form Designer support
       //
       bool isCreated;
       // isCreated becomes true only after every setup step has finished, so the finally block can
       // tell a failed construction from a good one and dispose the half-built form.
       isCreated = false;
       
       try
       {
        InitializeComponent();
        selectedIndex = 0;
        update ();
        isCreated = true;
       }
       finally
       {
         if (isCreated == false)
         {
           base.Dispose(true);
         }
       }
      }

      private void disposeComponents ()
      {
        if (this.components != null)
        {
          this.components.Dispose ();
        }
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.tabPage4 = new System.Windows.Forms.TabPage();
      this.tabPage5 = new System.Windows.Forms.TabPage();
      this.tabControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Controls.Add(this.tabPage5);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(443, 390);
      this.tabControl1.TabIndex = 1;
      this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
      // 
      // tabPage1
      // 
      this.tabPage1.Location = new System.Drawing.Point(4, 21);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(435, 365);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Tiles";
      this.tabPage1.UseVisualStyleBackColor = true;
      this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage1_Paint);
      this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
      // 
      // tabPage2
      // 
      this.tabPage2.Location = new System.Drawing.Point(4, 21);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(435, 365);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Enemies";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // tabPage3
      // 
      this.tabPage3.Location = new System.Drawing.Point(4, 21);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(435, 365);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Player";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // tabPage4
      // 
      this.tabPage4.Location = new System.Drawing.Point(4, 21);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Size = new System.Drawing.Size(435, 365);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "Neutrals";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // tabPage5
      // 
      this.tabPage5.Location = new System.Drawing.Point(4, 21);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage5.Size = new System.Drawing.Size(435, 365);
      this.tabPage5.TabIndex = 4;
      this.tabPage5.Text = "EventBox";
      this.tabPage5.UseVisualStyleBackColor = true;
      // 
      // ChipPalette
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(443, 390);
      this.Controls.Add(this.tabControl1);
      this.DoubleBuffered = true;
      this.Name = "ChipPalette";
      this.Text = "ChipPalette";
      this.Load += new System.EventHandler(this.ChipPalette_Load);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.ChipPalette_Paint);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChipPalette_FormClosing);
      this.Resize += new System.EventHandler(this.ChipPalette_Resize);
      this.tabControl1.ResumeLayout(false);
      this.ResumeLayout(false);

      }
      #endregion
      
      /// <summary>
      /// A close by the user only hides the palette, so the same instance, with its selection, can
      /// be shown again. Closes from the owner, application exit or shutdown go through.
      /// </summary>
      private void ChipPalette_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
      {
        if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
        {
          e.Cancel = true;
          this.Hide ();
        }
      }

      private void ChipPalette_Load(object sender, System.EventArgs e)
      {
      
      }
  

      private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
      {
      
      }

      private void ChipPalette_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
      {
       
      }

      private void tabPage1_Click(object sender, System.EventArgs e)
      {
      
      }

      private void ChipPalette_Resize(object sender, System.EventArgs e)
      {
      }

      private void tabPage1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
      {
        // update runs on every repaint of the Tiles tab, not only once in the constructor, so
        // whatever it does repeats each time the tab is drawn.
        update();
      }
    protected override void Dispose (bool disposing)
      {
        // Only an explicit dispose releases components. A call from the finalizer goes straight to
        // the base form.
        if (disposing)
        {
          try
          {
            disposeComponents ();
          }
          finally
          {
            // Placed in finally, so the base form is still disposed if releasing components
            // throws.
            base.Dispose(true);
          }
        }
        else
        {
          base.Dispose(disposing);
        }
       }
    }
}
