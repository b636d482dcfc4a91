/*
 * Builds a myDataGridView and a plain DataGridView the same way, shows both, draws them to bitmaps
 * and samples pixels near cell corners. The samples check that data cells alternate back colours
 * by column, that selection still shows its colour, that headers match the plain grid, and that
 * text is still drawn.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.UI.MyContorls;
using Xunit;

namespace MyContorls.Tests
{
    public class myDataGridViewTests
    {
        /// <summary>
        /// Generic so one filling serves both the custom and the plain grid, and each comes back as
        /// its own type.
        /// </summary>
        static T Filled<T>(T grid) where T : DataGridView
        {
            grid.Size = new Size(360, 120);
            grid.Columns.Add("a", "A");
            grid.Columns.Add("b", "B");
            grid.Columns.Add("c", "C");
            grid.Rows.Add("WWW", "WWW", "WWW");
            grid.Rows.Add("WWW", "WWW", "WWW");
            return grid;
        }

        /// <summary>
        /// Samples 4 pixels in from the bottom right corner. That point is away from the grid lines
        /// and the text, so it shows the cell's back colour.
        /// </summary>
        static Color Corner(Bitmap bitmap, Rectangle cell)
        {
            return bitmap.GetPixel(cell.Right - 4, cell.Bottom - 4);
        }

        [Fact]
        public void DataCellsAlternateColoursByColumnAndKeepTheirTextWhileHeadersPaintAsUsual()
        {
            myDataGridView grid = Filled(new myDataGridView());
            DataGridView plain = Filled(new DataGridView());
            using (Form form = Painting.Show(grid))
            using (Form plainForm = Painting.Show(plain))
            {
                grid.ClearSelection();
                grid.Rows[1].Cells[2].Selected = true;
                using (Bitmap bitmap = Painting.Draw(grid))
                using (Bitmap plainBitmap = Painting.Draw(plain))
                {
                    // Column 1 is LightCyan while columns 0 and 2 keep the default back colour,
                    // and tolerance 0 demands exact colours.
                    Assert.True(Painting.Near(Corner(bitmap, grid.GetCellDisplayRectangle(0, 0, false)), grid.DefaultCellStyle.BackColor, 0));
                    Assert.True(Painting.Near(Corner(bitmap, grid.GetCellDisplayRectangle(1, 0, false)), Color.LightCyan, 0));
                    Assert.True(Painting.Near(Corner(bitmap, grid.GetCellDisplayRectangle(2, 0, false)), grid.DefaultCellStyle.BackColor, 0));
                    Assert.True(Painting.Near(Corner(bitmap, grid.GetCellDisplayRectangle(2, 1, false)), grid.DefaultCellStyle.SelectionBackColor, 0));

                    // Row index -1 gives the header cell of column 1.
                    Rectangle header = grid.GetCellDisplayRectangle(1, -1, false);
                    Assert.Equal(Corner(plainBitmap, header), Corner(bitmap, header));

                    Rectangle text = grid.GetCellDisplayRectangle(1, 0, false);
                    // Counts pixels darker than brightness 0.3 in cell (1, 0). More than 10 means
                    // the WWW text was still drawn over the cyan.
                    int dark = 0;
                    for (int x = text.Left; x < text.Right; x++)
                        for (int y = text.Top; y < text.Bottom; y++)
                            if (bitmap.GetPixel(x, y).GetBrightness() < 0.3) dark++;
                    Assert.True(dark > 10, dark + " dark pixels");
                }
            }
        }
    }
}
