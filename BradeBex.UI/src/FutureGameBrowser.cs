/*
 * Shows a future game as a tree of player actions and outcomes, with a property grid that shows
 * details for the selected tree node. Assigning CurrentGame rebuilds the tree and the title.
 * Selecting a node rebuilds the grid by switching on the type of the node's Tag: action node,
 * outcome or future game. Editing the Opponent Model row writes the chosen name into the parent
 * game's opponent model map, clears that game's Solved flag and raises FutureGameChanged. While
 * that event runs, _ignoreUpdates is set, so UpdateGame calls leave the tree and the selection
 * alone.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using PropertyGridEx;
using BradeBex.Localization;
using BradeBex.Poker;

namespace BradeBex.UI
{
    public class FutureGameBrowser : BaseForm
    {
        /// <summary>
        /// Builds the designer controls, then adds an empty root node so that UpdateTree can always
        /// index Nodes[0], even before any game is assigned.
        /// </summary>
        public FutureGameBrowser(Form parent)
            : base(parent, "FutureGameBrowser" )
        {
            _game = null;
            InitializeComponent();
            
            propertyGridDetails.ShowCustomProperties = true;
            
            // Placeholder root; UpdateTree relabels it "No game selected" or replaces it with the
            // game's root node.
            treeView.Nodes.Add( string.Empty );
            this.UpdateTitle();
        }

        /// <summary>
        /// Raised only from the Opponent Model edit handler, after the parent game's Solved flag
        /// has been cleared.
        /// </summary>
        public event EventHandler FutureGameChanged;

        public FutureGame CurrentGame
        {
            get { return _game; }
            set
            {
                // Assigning the same instance again does nothing, so changes made inside the
                // current game are not shown until UpdateGame is called.
                if ( ReferenceEquals(value, _game) )
                    return;

                _game = value;
                this.UpdateTree();
                this.UpdateTitle();
            }
        }

        /// <summary>
        /// Rebuilds the tree for the current game unless the form is in the middle of raising
        /// FutureGameChanged, when the call is ignored.
        /// </summary>
        public void UpdateGame()
        {
            if ( !_ignoreUpdates )
            {
                this.UpdateTree();
            }
        }
        
        #region Private Methods

        /// <summary>
        /// Shows the game's ID in the caption when a game is set, and the plain caption otherwise.
        /// </summary>
        private void UpdateTitle()
        {
            if ( null == _game )
            {
                this.Text = "Future Game Browser";
            }
            else
            {
                this.Text = string.Format( "Future Game Browser ({0})",
                                           CurrentGame.ID);
            }
        }

        /// <summary>
        /// Needs at least one root node: the constructor supplies it at first, and every rebuild
        /// leaves the "Future Game" node as the root.
        /// </summary>
        private void UpdateTree()
        {
            this.treeView.Nodes[0].Nodes.Clear();
            
            // With no game, the single root is kept with its children removed, and it serves as a
            // message line.
            if ( null == _game )
            {
                this.treeView.Nodes[0].Text = "No game selected";
                return;
            }
       
            // Clears every root, including the placeholder, so the rebuilt "Future Game" node
            // becomes Nodes[0], the node that is expanded next.
            this.treeView.Nodes.Clear();
            this.AddPlayerActionTreeNode(null, this.CurrentGame);
            this.treeView.Nodes[0].Expand();
            this.treeView.Refresh();
        }

        /// <summary>
        /// Adds a "Future Game" node tagged with the game, then hangs the game's action tree under
        /// it, starting from its Root.
        /// </summary>
        private void AddPlayerActionTreeNode(TreeNode parentTreeNode, FutureGame game)
        {
            TreeNode node = new TreeNode("Future Game", IMAGE_FutureGame, IMAGE_FutureGame);
            node.Tag = game;

            TreeNodeCollection nodes = parentTreeNode != null ? parentTreeNode.Nodes : treeView.Nodes;
            nodes.Add(node);

            this.AddPlayerActionTreeNode(node, game.PlayerActionTree.Root);
        }
      
        /// <summary>
        /// Walks the action tree recursively. The first child goes under this node, each outcome
        /// becomes a child "X wins" node that holds its own future game, and the next sibling goes
        /// under the same parent as this node. Siblings are reached by recursion, not by a loop, so
        /// the call depth grows with the length of each sibling chain.
        /// </summary>
        private void AddPlayerActionTreeNode(TreeNode parentTreeNode, PlayerActionTreeNode actionNode)
        {
            // Returning here also skips every later sibling of a disabled node, because the
            // NextNode step comes only at the end of this method.
            if (null == actionNode || !actionNode.Enabled)
                return;

            TreeNode node = new TreeNode(actionNode.Label, IMAGE_FutureGameAction, IMAGE_FutureGameAction);
            node.Tag = actionNode;

            TreeNodeCollection nodes = parentTreeNode != null ? parentTreeNode.Nodes : treeView.Nodes;
            nodes.Add(node);

            Game game = actionNode.Player.Game;

            if (null != actionNode.FirstNode)
                this.AddPlayerActionTreeNode(node, actionNode.FirstNode as PlayerActionTreeNode);

            foreach (Outcome o in actionNode.Outcomes)
            {
                // WinnerIndex indexes the player list of the game that owns the acting player.
                Player outcomePlayer = game.Players[o.WinnerIndex];
                TreeNode outcomeNode =
                    new TreeNode(string.Format( "{0} wins", outcomePlayer.ID), IMAGE_FutureGameOutcome,
                                 IMAGE_FutureGameOutcome);
                outcomeNode.Tag = o;
                node.Nodes.Add(outcomeNode);

                if (null != o.FutureGame)
                {
                    this.AddPlayerActionTreeNode(outcomeNode, o.FutureGame);
                }
            }

            // Passes parentTreeNode, not node, so that the sibling shows at the same depth as this
            // action.
            if (null != actionNode.NextNode)
                this.AddPlayerActionTreeNode(parentTreeNode, actionNode.NextNode as PlayerActionTreeNode);
        }
      
        /// <summary>
        /// Fills the grid for the selected tree node. With nothing selected the grid is emptied and
        /// disabled. Otherwise the rows are cleared and rebuilt, and the header label names the
        /// kind of node shown.
        /// </summary>
        private void UpdateDetails()
        {
            TreeNode node = treeView.SelectedNode;
            if ( null == node )
            {
                propertyGridDetails.SelectedObject = null;
                propertyGridDetails.Enabled = false;
                return;
            }

            propertyGridDetails.Enabled = true;
            propertyGridDetails.Item.Clear();
            propertyGridDetails.PropertySort = PropertySort.Categorized;       

            if (null != node.Tag)
            {
                if (node.Tag is PlayerActionTreeNode)
                {
                    toolStripLabelProperties.Text = "Action";

                    PlayerActionTreeNode actionNode = node.Tag as PlayerActionTreeNode;
                    this.AddActionProperty(actionNode);
                }
                else if (node.Tag is Outcome)
                {
                    toolStripLabelProperties.Text = "Outcome";

                    Outcome outcome = node.Tag as Outcome;
                    // The outcome's action node may have no PlayerActionTreeNode parent, for
                    // example at the top of the tree; then the parent's hand range row is left
                    // out.
                    PlayerActionTreeNode parentActionNode = (outcome.ActionNode.Parent as PlayerActionTreeNode);

                    propertyGridDetails.Item.Add(
                        "Global Probability",
                        string.Format("{0:0.00}%", 100.0 * outcome.GlobalProbability),
                        true, CATEGORY_Analysis,
                        "The total probability that this event occurs.", true);

                    propertyGridDetails.Item.Add(
                        "Equity",
                        string.Format("{0:0.00}%", 100.0 * outcome.Equity),
                        true, CATEGORY_Analysis,
                        "The hero's equity at the end of the hand.", true);

                    if ( null != parentActionNode )
                    {
                        string playerActionDescription = string.Format("{0} {1}",
                            parentActionNode.Player.Name, 
                            parentActionNode.ActionDescription
                            );
                        
                        propertyGridDetails.Item.Add(
                            string.Format("{0} hand range", playerActionDescription),
                            string.Format("{0:0.00}%", parentActionNode.HandRange.ShortDescription),
                            true, CATEGORY_Analysis,
                            "The player's hand range.", true);                        
                    }

                    string actionDescription = string.Format("{0} {1}",
                        outcome.ActionNode.Player.Name,
                        outcome.ActionNode.ActionDescription
                        );

                    propertyGridDetails.Item.Add(
                        string.Format("{0} hand range", actionDescription),
                        string.Format("{0:0.00}%", outcome.ActionNode.HandRange.ShortDescription),
                        true, CATEGORY_Analysis,
                        "The player's hand range.", true);
                    
                    // A certain outcome, with Probability 1.0, gets no Win Probability row; an
                    // outcome of 0.25 shows "25.00%".
                    if (1.0 > outcome.Probability)
                    {
                        propertyGridDetails.Item.Add(
                            "Win Probability",
                            string.Format("{0:0.00}%", 100.0 * outcome.Probability),
                            true, CATEGORY_Analysis,
                            "The probability that this event occurs.", true);
                    }

                    // Both branches add one Final Stacks row per player of the parent game,
                    // reading Stacks by the player's Index rather than by the loop counter.
                    if ( null != outcome.FutureGame )
                    {
                        for (int i = 0; i < outcome.ParentGame.Players.Count; ++i)
                        {
                            Player p = outcome.ParentGame.Players[i];
                            outcome.FutureGame.FindPlayerByID(p.ID);
                            
                            propertyGridDetails.Item.Add(p.Name,
                                outcome.Stacks[p.Index],
                                true, CATEGORY_FinalStacks,
                                "The player's stack sizes at the end of the hand.", true);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < outcome.ParentGame.Players.Count; ++i)
                        {
                            Player p = outcome.ParentGame.Players[i];
                            propertyGridDetails.Item.Add(p.Name,
                                outcome.Stacks[p.Index],
                                true, CATEGORY_FinalStacks,
                                "The player's stack sizes at the end of the hand.", true);
                        }
                    }
                }
                else if (node.Tag is FutureGame)
                {
                    toolStripLabelProperties.Text = "Future Game";

                    FutureGame futureGame = node.Tag as FutureGame;
                    // Probability and equity come from the outcome that produced this future game,
                    // while the stacks come from the future game's own players as Starting Stacks.
                    Outcome outcome = futureGame.ParentOutcome;
                    
                    propertyGridDetails.Item.Add(
                        "Global Probability",
                        string.Format("{0:0.00}%", 100.0 * outcome.GlobalProbability),
                        true, CATEGORY_Analysis,
                        "The total probability that this event occurs.", true);

                    propertyGridDetails.Item.Add(
                        "Equity",
                        string.Format("{0:0.00}%", 100.0 * outcome.Equity),
                        true, CATEGORY_Analysis,
                        "The hero's equity at the end of the hand.", true);

                    for (int i = 0; i < futureGame.Players.Count; ++i)
                    {
                        Player p = futureGame.Players[i];
                        propertyGridDetails.Item.Add(p.Name, p.Stack,
                            true, CATEGORY_StartingStacks,
                            "The player's stack sizes at the start of the hand.", true);
                    }
                }
            }

            propertyGridDetails.Refresh();
            // Gives focus back to the tree so that keyboard navigation goes on after the grid is
            // refilled.
            treeView.Focus();
        }
      
        /// <summary>
        /// Adds the read-only analysis rows for an action, then an editable Opponent Model property
        /// whose choices come from OpponentModelConverter. The player's name is stored in the
        /// property's Tag, which is how the change handler knows whose model to set.
        /// </summary>
        private void AddActionProperty(PlayerActionTreeNode actionNode)
        {
            propertyGridDetails.Item.Add(
                "Global Probability",
                string.Format("{0:0.00}%", 100.0 * actionNode.GlobalProbability),
                true, CATEGORY_Analysis,
                "The total probability that this event occurs.", true);    

            propertyGridDetails.Item.Add(
                "Equity",
                string.Format("{0:0.00}%", 100.0 * actionNode.Equity),
                true, CATEGORY_Analysis,
                "The hero's equity at the end of the hand.", true);

            string playerActionDescription = string.Format("{0} {1}",
                actionNode.Player.Name, 
                actionNode.ActionDescription
                );

            propertyGridDetails.Item.Add(
                string.Format( "{0} hand range", playerActionDescription) ,
                string.Format("{0:0.00}%", actionNode.HandRange.ShortDescription),
                true, CATEGORY_Analysis,
                "The player's hand range.", true);

            CustomProperty cp = new CustomProperty();
            cp.Category = CATEGORY_Analysis;
            cp.Name = "Opponent Model";
            string value = (string)_game.FutureGameOpponentModelNames[actionNode.Player.Name];
            // An empty name or an "Overridden..." name is shown as "Average".
            if (string.Empty == value || value.StartsWith("Overridden"))
                value = "Average";
            cp.Value = value;
            cp.Description = "The opponent model used for this player in all future games.";            
            cp.Tag = actionNode.Player.Name;
            cp.CustomTypeConverter = new OpponentModelConverter();
            propertyGridDetails.Item.Add(cp);

        }
      
        /// <summary>
        /// Each change of selection rebuilds the details grid.
        /// </summary>
        private void treeView_AfterSelect( object sender, TreeViewEventArgs e )
        {
            this.UpdateDetails();
        }

        private void propertyGridDetails_PropertyValueChanged( object s, PropertyValueChangedEventArgs e )
        {
            // Reacts only to the Opponent Model row, matched by its label, which must equal the
            // name given in AddActionProperty.
            if( "Opponent Model" == e.ChangedItem.Label && e.OldValue != e.ChangedItem.Value )
            {
                CustomProperty.CustomPropertyDescriptor propertyDescriptor = (CustomProperty.CustomPropertyDescriptor)e.ChangedItem.PropertyDescriptor;
                CustomProperty cp = (CustomProperty)propertyDescriptor.CustomProperty;

                FutureGameTree actionTree = (FutureGameTree)_game.PlayerActionTree;
                string playerName = (string)cp.Tag;
                _game.ParentOutcome.ParentGame.FutureGameOpponentModelNames[playerName] = (string)e.ChangedItem.Value;

                TreeNode treeNode = treeView.SelectedNode;
                PlayerActionTreeNode actionNode = treeNode.Tag as PlayerActionTreeNode;
                
                // jump some hoops to get the property grid to update
                propertyGridDetails.Item.Clear();
                this.AddActionProperty(actionNode);
                propertyGridDetails.Refresh();                

                // While this flag is set, UpdateGame does nothing, so handlers of
                // FutureGameChanged cannot rebuild the tree and lose the selected action node.
                _ignoreUpdates = true;
                Game parentGame = _game.ParentOutcome.ParentGame;
                // Clears the Solved flag on the parent game before listeners are told about the
                // change, so it is solved again.
                parentGame.Flags &= ~Game.GameFlags.Solved;

                FireFutureGameChanged();

                _ignoreUpdates = false;
            }
        }

        /// <summary>
        /// Raises FutureGameChanged with empty EventArgs, and only when there are subscribers.
        /// </summary>
        private void FireFutureGameChanged()
        {
            if (null != FutureGameChanged)
            {
                FutureGameChanged(this, new EventArgs());
            }
            
        }
       
        #endregion

        #region Private Methods (Windows Form Designer)

        /// <summary>
        /// Designer layout: the left panel holds the Actions tool strip and the tree, and the right
        /// panel holds the Properties tool strip and the grid. This method also wires up the
        /// AfterSelect and PropertyValueChanged handlers. The order of the image keys must match
        /// the IMAGE_ constants.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FutureGameBrowser));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.toolStripOutcomes = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelOutcomes = new System.Windows.Forms.ToolStripLabel();
            this.treeView = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.toolStripProperties = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelProperties = new System.Windows.Forms.ToolStripLabel();
            this.propertyGridDetails = new PropertyGridEx.PropertyGridEx();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.toolStripOutcomes.SuspendLayout();
            this.toolStripProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.toolStripOutcomes);
            this.splitContainer.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.toolStripProperties);
            this.splitContainer.Panel2.Controls.Add(this.propertyGridDetails);
            this.splitContainer.Size = new System.Drawing.Size(576, 372);
            this.splitContainer.SplitterDistance = 192;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 0;
            // 
            // toolStripOutcomes
            // 
            this.toolStripOutcomes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelOutcomes});
            this.toolStripOutcomes.Location = new System.Drawing.Point(0, 0);
            this.toolStripOutcomes.Name = "toolStripOutcomes";
            this.toolStripOutcomes.Size = new System.Drawing.Size(192, 25);
            this.toolStripOutcomes.TabIndex = 0;
            this.toolStripOutcomes.Text = "toolStrip2";
            // 
            // toolStripLabelOutcomes
            // 
            this.toolStripLabelOutcomes.Name = "toolStripLabelOutcomes";
            this.toolStripLabelOutcomes.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabelOutcomes.Text = "Actions";
            // 
            // treeView
            // 
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView.FullRowSelect = true;
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageListTree;
            this.treeView.Location = new System.Drawing.Point(0, 28);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new System.Drawing.Size(192, 344);
            this.treeView.TabIndex = 1;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "FutureGame.gif");
            this.imageListTree.Images.SetKeyName(1, "FutureGameAction.gif");
            this.imageListTree.Images.SetKeyName(2, "FutureGameOutcome.gif");
            // 
            // toolStripProperties
            // 
            this.toolStripProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelProperties});
            this.toolStripProperties.Location = new System.Drawing.Point(0, 0);
            this.toolStripProperties.Name = "toolStripProperties";
            this.toolStripProperties.Size = new System.Drawing.Size(378, 25);
            this.toolStripProperties.TabIndex = 0;
            this.toolStripProperties.Text = "toolStripProperties";
            // 
            // toolStripLabelProperties
            // 
            this.toolStripLabelProperties.Name = "toolStripLabelProperties";
            this.toolStripLabelProperties.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabelProperties.Text = "Properties";
            // 
            // propertyGridDetails
            // 
            this.propertyGridDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGridDetails.CommandsDisabledLinkColor = System.Drawing.SystemColors.WindowText;
            this.propertyGridDetails.DocCommentDescription.AccessibleName = "";
            this.propertyGridDetails.DocCommentDescription.AutoEllipsis = true;
            this.propertyGridDetails.DocCommentDescription.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridDetails.DocCommentDescription.Location = new System.Drawing.Point(3, 18);
            this.propertyGridDetails.DocCommentDescription.Name = "";
            this.propertyGridDetails.DocCommentDescription.Size = new System.Drawing.Size(374, 37);
            this.propertyGridDetails.DocCommentDescription.TabIndex = 1;
            this.propertyGridDetails.DocCommentImage = null;
            this.propertyGridDetails.DocCommentTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridDetails.DocCommentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.propertyGridDetails.DocCommentTitle.Location = new System.Drawing.Point(3, 3);
            this.propertyGridDetails.DocCommentTitle.Name = "";
            this.propertyGridDetails.DocCommentTitle.Size = new System.Drawing.Size(374, 15);
            this.propertyGridDetails.DocCommentTitle.TabIndex = 0;
            this.propertyGridDetails.DocCommentTitle.UseMnemonic = false;
            this.propertyGridDetails.Location = new System.Drawing.Point(0, 28);
            this.propertyGridDetails.Name = "propertyGridDetails";
            this.propertyGridDetails.SelectedObject = resources.GetObject("propertyGridDetails.SelectedObject");
            this.propertyGridDetails.ShowCustomProperties = true;
            this.propertyGridDetails.Size = new System.Drawing.Size(380, 344);
            this.propertyGridDetails.TabIndex = 1;
            this.propertyGridDetails.ToolbarVisible = false;
            this.propertyGridDetails.ToolStrip.AccessibleName = "ToolBar";
            this.propertyGridDetails.ToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.propertyGridDetails.ToolStrip.AllowMerge = false;
            this.propertyGridDetails.ToolStrip.AutoSize = false;
            this.propertyGridDetails.ToolStrip.CanOverflow = false;
            this.propertyGridDetails.ToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.propertyGridDetails.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.propertyGridDetails.ToolStrip.Location = new System.Drawing.Point(0, 1);
            this.propertyGridDetails.ToolStrip.Name = "";
            this.propertyGridDetails.ToolStrip.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.propertyGridDetails.ToolStrip.Size = new System.Drawing.Size(380, 25);
            this.propertyGridDetails.ToolStrip.TabIndex = 1;
            this.propertyGridDetails.ToolStrip.TabStop = true;
            this.propertyGridDetails.ToolStrip.Text = "PropertyGridToolBar";
            this.propertyGridDetails.ToolStrip.Visible = false;
            this.propertyGridDetails.ViewForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.propertyGridDetails.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGridDetails_PropertyValueChanged);
            // 
            // FutureGameBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 372);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FutureGameBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Future Game Browser";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.toolStripOutcomes.ResumeLayout(false);
            this.toolStripOutcomes.PerformLayout();
            this.toolStripProperties.ResumeLayout(false);
            this.toolStripProperties.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns the image list, before the base
        /// form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( null != components ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView treeView;
        private PropertyGridEx.PropertyGridEx propertyGridDetails;
        private System.Windows.Forms.ToolStrip toolStripOutcomes;
        private System.Windows.Forms.ToolStripLabel toolStripLabelOutcomes;
        private System.Windows.Forms.ToolStrip toolStripProperties;
        private System.Windows.Forms.ToolStripLabel toolStripLabelProperties;
        /// <summary>
        /// The game the tree shows; null means no game is selected.
        /// </summary>
        private FutureGame _game = null;
        /// <summary>
        /// True only while FutureGameChanged is being raised from the Opponent Model edit.
        /// </summary>
        private bool _ignoreUpdates = false;
        private System.Windows.Forms.ImageList imageListTree;
        private const string CATEGORY_Analysis = "\t\tAnalysis"; // "\t\t" HACK: use tabs to force sorting to the top
        /// <summary>
        /// With one tab, Starting Stacks sorts after Analysis and before Final Stacks in
        /// categorized view.
        /// </summary>
        private const string CATEGORY_StartingStacks = "\tStarting Stacks";
        private const string CATEGORY_FinalStacks = "Final Stacks";

        /// <summary>
        /// Image indices follow the SetKeyName order in InitializeComponent: 0 is the game, 1 an
        /// action and 2 an outcome.
        /// </summary>
        private const int IMAGE_FutureGame = 0;
        private const int IMAGE_FutureGameAction = 1;
        private const int IMAGE_FutureGameOutcome = 2;
    }
}
