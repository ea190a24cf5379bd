using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace Launcher
{
	/// <summary>
	/// User control whose single button, filling the whole control, prepares Oblivion.ini from the
	/// selected profile and then launches the game executable; both a click and the Enter key lead
	/// to StartGame.
	/// </summary>
	public class StartGameControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button btnStartGame;

		/// <summary>
		/// The container is released only on explicit disposal (disposing true), not during
		/// finalization; the base class is disposed in every case.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.btnStartGame = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnStartGame
            // 
            this.btnStartGame.AutoSize = true;
            this.btnStartGame.BackColor = System.Drawing.Color.Transparent;
            this.btnStartGame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStartGame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStartGame.Font = new System.Drawing.Font("Monotype Corsiva", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnStartGame.Location = new System.Drawing.Point(0, 0);
            this.btnStartGame.Name = "btnStartGame";
            this.btnStartGame.Size = new System.Drawing.Size(154, 51);
            this.btnStartGame.TabIndex = 15;
            this.btnStartGame.Text = "СТАРТ";
            this.btnStartGame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnStartGame.UseVisualStyleBackColor = false;
            this.btnStartGame.Click += new System.EventHandler(this.btnStartGame_Click);
            this.btnStartGame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnStartGame_KeyDown);
            // 
            // StartGameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStartGame);
            this.Name = "StartGameControl";
            this.Size = new System.Drawing.Size(154, 51);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#region IContainer

		/// <summary>
		/// Skin and font are applied after InitializeComponent, so the button already exists when
		/// they run.
		/// </summary>
		public StartGameControl()
		{
			InitializeComponent();
			Functions.SetSkin(this);
			Functions.SetFont(this);
		}

		private void btnStartGame_Click(object sender, System.EventArgs e)
		{
			StartGame();
		}

        /// <summary>
        /// Steps run in a fixed order and the first failure shows a message and returns; ini values
        /// written by earlier steps stay written. The backup runs before the profile check, so it
        /// happens even when no profile is selected.
        /// </summary>
        public void StartGame()
		{			
			try
			{
			    // бэкап Oblivion.ini
                Functions.BackUpOriginalOblivionIni();
				
				// выбранный профиль
				if( Main.Profile == "" )
				{
					MessageBox.Show( "Необходимо выбрать профиль" );
					return;
				}

				// проверим существует ли файл
				if( !File.Exists( OblivionOptions.OblivionIniPath ) )
				{
					MessageBox.Show( this, "Файл " + Environment.NewLine + "\"" + 
					                 OblivionOptions.OblivionIniPath + "\""
					                 + Environment.NewLine + "не найден" );
					return;
				}

                // Only the exact value "1" switches a group off; any other value keeps the archive
                // or plugin steps active.
                bool bDisableArchives = Functions.XMLGetProfileValue(Main.Profile, "DisableArchivesSettings").Equals("1");
                bool bDisablePlugins = Functions.XMLGetProfileValue(Main.Profile, "DisablePluginsSettings").Equals("1");
				
				// проверим длину архивов
                if (!bDisableArchives && GetArchivesLength() > 255)
				{
					MessageBox.Show( this, "Длина архивов превышает 255 символов!" );
					return;
				}

				// записать выбранный профиль в Oblivion.ini				
				if( !SetIniProfilePath() )
				{
                    MessageBox.Show("Ошибка записи пути профиля в Oblivion.ini");
					return;
				}		
				
				// записать список архивов
				if( !bDisableArchives && !SetIniArchives() )
				{
                    MessageBox.Show("Ошибка записи списка архивов в Oblivion.ini");
					return;
				}
				
				// записать последовательность загрузки плагинов
                if (!bDisablePlugins && !Functions.UpdateFilesDates())
				{
					MessageBox.Show( "Ошибка установки порядка загрузки плагинов" );
					return;
				}
				
				// записать плагины
                if (!bDisablePlugins && !Functions.SavePluginsFile())
				{
                    MessageBox.Show("Ошибка записи списка плагинов в Oblivion.ini");
					return;
				}				

				// записать уровень сложности
				if( !SetIniDifficulty() )
				{
                    MessageBox.Show("Ошибка записи уровня сложности в Oblivion.ini");
					return;
				}
                
				// запустить игру. If it fails to start, the launcher stays open.
				if( !Start() )
					return;
				
				// закрыться
                if (Functions.XMLCloseAtRun)
					Main.MainForm.Close();
			}
			catch( Exception ex )
			{
				Log.Write( "StartGame error: " + ex.Message );
			}
		}	

        /// <summary>
        /// Gives the length of the names joined with commas: "a.bsa" and "bb.bsa" add 6 and 7, and
        /// subtracting the final comma gives 12, the length of "a.bsa,bb.bsa". After an exception
        /// the partial sum reached so far is returned.
        /// </summary>
        public int GetArchivesLength()
		{
			int len = 0;
			try
			{
				string [] mods = Functions.GetProfileArchives( Main.Profile );				
				for( int i=0; i<mods.Length; i++ )
				{
					// +1 - запятая
					len += mods[i].Length + 1;
				}
				
				// вычитаем запятую в конце
				if( len > 0 )
					len--;

				return len;
			}
			catch( Exception ex )
			{
				Log.Write( "GetArchivesLength error: " + ex.Message );
				return len;
			}
		}
		
        /// <summary>
        /// For profile "Main" this writes "\saves\Main\" as the save path.
        /// </summary>
        private bool SetIniProfilePath()
		{
			try
			{
				// запишем путь сейвов в ini-файл
                if (!Functions.SetIniValue("SLocalSavePath", "\\saves\\" + Main.Profile + "\\"))
					return false;
				
				return true;
			}
			catch( Exception ex )
			{
				Log.Write( "SetIniProfilePath error: " + ex.Message );
				return false;
			}			
		}

        /// <summary>
        /// DataPath is joined to each name by plain concatenation, so it must end with a separator.
        /// If no archive file exists, an empty list is written.
        /// </summary>
        private bool SetIniArchives()
		{
			try
			{
				string [] archives = Functions.GetProfileArchives( Main.Profile );
                
				string archivePath = "";
			    for (int i = 0; i < archives.Length; i++)
			    {
			        if (File.Exists(OblivionOptions.DataPath + archives[i]))
			        {
			            archivePath += archives[i] + ",";
			        }
			    }
			    // Only the trailing comma left by the loop is removed.
			    archivePath = archivePath.TrimEnd(new char[]{','});						
			    				
				// записываем архивы
                if (!Functions.SetIniValue("SArchiveList", archivePath))
					return false;
                
				return true;
			}
			catch( Exception ex )
			{
				Log.Write( "SetIniArchives error :" + ex.Message );
				return false;
			}		
		}
		
        private bool SetIniDifficulty()
		{
			try
			{
                // The setting maps onto a signed fraction: XMLDifficulty 50 gives 0 and "0.000",
                // and 75 gives 500 and "0.500". A failed write returns false.
                int difficulty = (Functions.XMLDifficulty * 20) - 1000;
				
				// Three decimals with a dot whatever the culture: 51 gives "0.020", 0 gives
				// "-1.000".
				string difficultyParam = (difficulty / 1000.0).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
					
				// записываем разницу в уровнях сложности
				if( !Functions.SetIniValue( "fDifficulty", difficultyParam ) )
					return false;
				
				return true;
			}
			catch( Exception ex )
			{
				Log.Write( "SetIniDifficulty error: " + ex.Message );
				return false;
			}
		}
		
        /// <summary>
        /// Returns true as soon as the process is launched; it does not wait for the game to exit.
        /// </summary>
        private bool Start()
		{
			try
			{
				// запустить игру
				ProcessStartInfo psInfo = new ProcessStartInfo( 
					OblivionOptions.GamePath + OblivionOptions.TargetExe );
				
				// The working directory is the executable's own folder, whatever the launcher's
				// current directory is.
				psInfo.WorkingDirectory = Path.GetDirectoryName( psInfo.FileName );
				Process.Start( psInfo );
				return true;
			}
			catch( Exception ex )
			{
				Log.Write( "Start error: " + ex.Message );
				return false;
			}
		}		
		#endregion

		#region IProperties

        /// <summary>
        /// Write-only; assigning false does nothing. The control is focused before the button.
        /// </summary>
        public bool StartGameButtonFocused
		{
			set
			{
				if( value )
				{
					// чтобы реагировала кнопка <Enter>
					this.Focus();
					
					btnStartGame.Focus();
				}
			}
		}

        #endregion
		
		/// <summary>
		/// Enter on the focused button starts the game the same way a click does.
		/// </summary>
		private void btnStartGame_KeyDown(object sender, KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				StartGame();
			}
		}
	}
}
