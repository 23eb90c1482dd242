/*
 * Tests BaseShapeHelper against image folders under the test's base directory. Airport maps to the
 * shipped Images\BaseShape\Airport folder, which holds one 16-pixel-wide placeholder.png. For
 * Line, all three lookups give null. Other tests use a temporary folder to show that non-image
 * files are dropped and that a missing folder gives an empty list, and they check RelativePath.
 */
using System;
using System.IO;
using System.Linq;
using SyleNo.Common.Common.Enums;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Model;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class BaseShapeHelperTests
    {
        [Fact]
        public void AShapeTypeGivesItsImagesFromTheShippedFolder()
        {
            Assert.Equal("Images\\BaseShape\\Airport", BaseShapeHelper.GetBaseShapeImageFile(BaseShapeType.Airport).File);

            AbstractBaseDal image = BaseShapeHelper.GetBaseShapeImageList(BaseShapeType.Airport).Cast<AbstractBaseDal>().Single();
            Assert.Equal("placeholder.png", image.Name);
            Assert.Equal(16, image.ImageInfo.Width);
            Assert.Equal(new[] { "Images\\BaseShape\\Airport\\placeholder.png" }, BaseShapeHelper.GetBaseShapeImageFiles(BaseShapeType.Airport));

            // Line is a shape type with no image folder.
            Assert.Null(BaseShapeHelper.GetBaseShapeImageFile(BaseShapeType.Line));
            Assert.Null(BaseShapeHelper.GetBaseShapeImageList(BaseShapeType.Line));
            Assert.Null(BaseShapeHelper.GetBaseShapeImageFiles(BaseShapeType.Line));
        }

        [Fact]
        public void FilesThatAreNotImagesAreLeftOut()
        {
            // A GUID suffix gives each run its own folder, so parallel or leftover runs do not
            // clash.
            string folder = "shapes-" + Guid.NewGuid().ToString("N");
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            Directory.CreateDirectory(path);
            try
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images", "BaseShape", "Airport", "placeholder.png"), Path.Combine(path, "a.png"));
                File.WriteAllText(Path.Combine(path, "readme.txt"), "not an image");

                // File is given as a folder name relative to the base directory, matching the path
                // built above.
                var images = BaseShapeHelper.GetBaseShapeDetail(new BaseShapeInfoDetail { File = folder });

                Assert.Equal(new[] { "a.png" }, images.Cast<AbstractBaseDal>().Select(s => s.Name));
                // A folder that does not exist gives an empty result, not null.
                Assert.Empty(BaseShapeHelper.GetBaseShapeDetail(new BaseShapeInfoDetail { File = folder + "-missing" }));
            }
            finally
            {
                // The folder is deleted recursively in finally, so it is removed even when an
                // assertion fails.
                Directory.Delete(path, true);
            }
        }

        [Fact]
        public void RelativePathGoesUpToTheCommonBase()
        {
            // Both '/' and '\' separators are accepted and the result uses '\'. From x\a the path
            // goes up one level, then into b.
            Assert.Equal("..\\b\\c.png", BaseShapeHelper.RelativePath("/x/a/", "/x/b/c.png"));
            Assert.Equal("..\\b\\c.png", BaseShapeHelper.RelativePath("C:\\x\\a", "C:\\x\\b\\c.png"));
            // Paths on different drives share no common base, so ArgumentException is expected.
            Assert.Throws<ArgumentException>(() => BaseShapeHelper.RelativePath("C:\\a", "D:\\b"));
        }
    }
}
