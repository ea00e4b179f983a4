using System;
using System.Windows.Forms;
using Xunit;

namespace RalnoBex.Tests
{
    public class IndulasTesztek
    {
        [Fact]
        public void Az_elso_szinkron_letrehozza_a_helyi_tablakat_es_atmasolja_a_torzsadatot()
        {
            Form1 fm = Kornyezet.Indit();
            Assert.Equal(1, fm.sync.status);
            Assert.Equal("1234", Kornyezet.Ertek(fm, "SELECT password FROM user WHERE userid = 1"));
            Assert.Equal(1L, Convert.ToInt64(Kornyezet.Ertek(fm, "SELECT COUNT(*) FROM raktar_ettermek")));
            Assert.Equal("0", fm.beallitas["rendeles1"]);
            Assert.NotEqual(-1, fm.aktmunkanap(1));
        }

        [Fact]
        public void A_jo_jelszo_belep_a_rossz_nem()
        {
            Form1 fm = Kornyezet.Indit();
            uservalasztas uv = new uservalasztas(fm);
            uv.Show();
            TextBox jelszo = Kornyezet.Mezo<TextBox>(uv, "jelszofield");

            jelszo.Text = "rossz";
            Kornyezet.Hiv(uv, "gomb511_Click", uv, EventArgs.Empty);
            Assert.Equal(0, fm.userid);
            Assert.Equal("", jelszo.Text);

            jelszo.Text = "1234";
            Kornyezet.Hiv(uv, "gomb511_Click", uv, EventArgs.Empty);
            Assert.Equal(1, fm.userid);
            Assert.Equal(1, fm.aktetteremid);
            Assert.Equal(1, jogos.hazhoz_beall);
        }
    }
}
