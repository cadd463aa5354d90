/*
 * Holds the plain text page's state: the text the user types, the text shown by the view and a
 * loading flag. Render copies the typed text into the shown text and pushes it to subscribers of a
 * reactive subject. Clear empties the typed text and then calls Render, so a cleared page reaches
 * the view and the subscribers the same way as any other render. PropertyChanged.Fody weaves
 * change notification into the properties, and the two actions are exposed as bindable commands.
 */
using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Input;
using CommonServiceLocator;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using PropertyChanged;
using Xamarin.Forms;

namespace LatexFormulaRenderer.Xamarin.ViewModels.Implementations
{
    [AddINotifyPropertyChangedInterface]
    public class TextRendererViewModel : ITextRendererViewModel
    {
        public TextRendererViewModel()
        {
            // The commands start their async actions without Execute waiting for them.
            RenderCommand = new Command(async () => await Render());
            ClearCommand = new Command(async () => await Clear());
            // The subject must exist before Render or SubscribeToTextViewTextModified runs,
            // because both dereference it.
            TextViewTextModifiedSubject = new Subject<string>();
            IsLoading = false;
        }

        private string originalText;
        public string OriginalText
        {
            get { return originalText; }
            set
            {
                if (string.Equals(originalText, value, StringComparison.Ordinal))
                    return;

                originalText = value;
            }
        }

        private string textViewText;
        public string TextViewText
        {
            get { return textViewText; }
            // Only Render writes this, so the view keeps the text from the last render until the
            // next one.
            private set
            {
                if (string.Equals(textViewText, value, StringComparison.Ordinal))
                    return;

                textViewText = value;
            }
        }

        private bool isLoading;
        public bool IsLoading
        {
            get { return isLoading; }
            private set
            {
                if (isLoading == value)
                    return;

                isLoading = value;
            }
        }

        public bool IsContentVisible => !IsLoading;

        public async Task Render()
        {
            // Awaiting a completed task does not yield, so the loading flag is raised and lowered
            // within one synchronous pass.
            IsLoading = true;

            TextViewText = OriginalText;
            // Subscribers are called synchronously with the new text before Render returns.
            TextViewTextModifiedSubject.OnNext(TextViewText);
            await Task.CompletedTask;

            IsLoading = false;
        }

        private ICommand renderCommand;
        public ICommand RenderCommand
        {
            get { return renderCommand; }
            private set
            {
                if (Equals(renderCommand, value))
                    return;

                renderCommand = value;
            }
        }

        public async Task Clear()
        {
            IsLoading = true;

            // An empty string, not null, is rendered and published to subscribers.
            OriginalText = string.Empty;
            // The nested Render already lowers IsLoading before control returns here.
            await Render();

            IsLoading = false;
        }

        private ICommand clearCommand;
        public ICommand ClearCommand
        {
            get { return clearCommand; }
            private set
            {
                if (Equals(clearCommand, value))
                    return;

                clearCommand = value;
            }
        }

        /// <summary>
        /// Resolved when the instance is created, which requires the service locator to be set
        /// already.
        /// </summary>
        private readonly IFeatureStatusProvider featureStatusProvider
            = ServiceLocator.Current.GetInstance<IFeatureStatusProvider>();

        public bool IsAdvertisementEnabled => featureStatusProvider.IsAdvertisementEnabled;

        private ISubject<string> textViewTextModifiedSubject;
        protected ISubject<string> TextViewTextModifiedSubject
        {
            get { return textViewTextModifiedSubject; }
            set
            {
                if (Equals(textViewTextModifiedSubject, value))
                    return;

                textViewTextModifiedSubject = value;
            }
        } // end property

        /// <summary>
        /// Each call adds a subscription that is never disposed, so the action keeps receiving text
        /// for as long as the subject exists.
        /// </summary>
        public void SubscribeToTextViewTextModified(Action<string> action)
            => TextViewTextModifiedSubject.Subscribe(action);
    }
}
