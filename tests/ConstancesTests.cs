/*
 * Checks the Constances lookups for animals, toasts and the ad alert. Every index below
 * `ANIMALS.MAX_ANIMAL` must give a distinct file name and distinct Korean and English names.
 * Indices and languages outside the tables must fall back to fixed entries.
 */
using System.Collections.Generic;
using Xunit;

public class ConstancesTests {
	
	[Fact]
	public void EachAnimalHasItsOwnFileAndNamesAndUnknownsFallBack() {
		HashSet<string> files = new HashSet<string>();
		HashSet<string> kor = new HashSet<string>();
		HashSet<string> eng = new HashSet<string>();
		for(int i=0; i<Constances.ANIMALS.MAX_ANIMAL; i++) {
			files.Add(Constances.GetAnimalsFileName(i));
			kor.Add(Constances.GetAnimalsName(Constances.LANGUAGE.KOREAN, i));
			eng.Add(Constances.GetAnimalsName(Constances.LANGUAGE.ENGLISH, i));
		}
		// Sets drop duplicates, so each count of 23 fails if two animals share a file or name, or
		// if fewer than 23 indices exist.
		Assert.Equal(23, files.Count);
		Assert.Equal(23, kor.Count);
		Assert.Equal(23, eng.Count);
		Assert.Equal("ch_tig_01", Constances.GetAnimalsFileName(Constances.ANIMAL_NUMBER.TIGER));
		Assert.Equal("Tiger", Constances.GetAnimalsName(Constances.LANGUAGE.ENGLISH, Constances.ANIMAL_NUMBER.TIGER));
		
		// the cat stands in for an unknown number; an unknown language is Korean
		Assert.Equal(Constances.ANIMALS.CAT, Constances.GetAnimalsFileName(23));
		// Both -1 and 23 fall outside the table here and must give the cat's file.
		Assert.Equal(Constances.ANIMALS.CAT, Constances.GetAnimalsFileName(-1));
		Assert.Equal(Constances.ANIMAL_NAME.ENG.CAT, Constances.GetAnimalsName(Constances.LANGUAGE.ENGLISH, 23));
		Assert.Equal(Constances.ANIMAL_NAME.KOR.CAT, Constances.GetAnimalsName(Constances.LANGUAGE.KOREAN, 23));
		// With language 2, even the dog's number returns the Korean cat name, not the dog's.
		Assert.Equal(Constances.ANIMAL_NAME.KOR.CAT, Constances.GetAnimalsName(2, Constances.ANIMAL_NUMBER.DOG));
		
		// an unknown toast index gives the language's UNKNOWN, an unknown language the English one
		Assert.Equal(Constances.TOAST_MESSAGE.KOR.UNKNOWN, Constances.GetToastMessage(Constances.LANGUAGE.KOREAN, 1));
		// Index 1 in Korean is expected to be an unknown toast index here.
		Assert.Equal(Constances.TOAST_MESSAGE.ENG.UNKNOWN, Constances.GetToastMessage(2, Constances.TOAST_MESSAGE.INDEX.ESCAPE));
		// Compares with the English alert rather than a literal, so the check holds whatever the
		// text is.
		Assert.Equal(Constances.GetAdvertiseAlert(Constances.LANGUAGE.ENGLISH), Constances.GetAdvertiseAlert(2));
	}
}
